// Engine stand-in: values, assets, components and services the scripts call, as plain state.
// There is no renderer and no sound: captures are blank images, audio and animation remember
// what they were asked to play.
using System;
using System.Buffers.Binary;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Text.Json;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z = 0) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
    }

    public struct Color32
    {
        public byte r, g, b, a;
        public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static implicit operator Color(Color32 c) => new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
    }

    public enum KeyCode { Space }

    public struct Scene { }

    public class HideInInspector : Attribute { }

    public static class Time
    {
        /// <summary>
        /// Fixed at 0.02 and settable here, so each frame is 20 ms; Unity's deltaTime is read-only
        /// and measures the real frame.
        /// </summary>
        public static float deltaTime = 0.02f;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Random
    {
        static System.Random random = new System.Random();
        public static int seed { set => random = new System.Random(value); }
        public static int Range(int min, int max) => random.Next(min, max);
    }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) => EngineHost.keys.Contains(key);
    }

    public static class Screen
    {
        public static int width = 1280, height = 720;
    }

    public static class Application
    {
        static string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "DressRoom");

        /// <summary>The device's storage; the host and the tests may point it elsewhere.</summary>
        public static string persistentDataPath
        {
            get => Directory.CreateDirectory(path).FullName;
            set => path = value;
        }

        /// <summary>
        /// Writes a blank image at once; Unity captures the rendered screen at the end of the
        /// frame.
        /// </summary>
        public static void CaptureScreenshot(string filename) => BlankPng.Write(filename, Screen.width, Screen.height);
        /// <summary>
        /// Only logs the address; Unity opens it.
        /// </summary>
        public static void OpenURL(string url) => Debug.Log("OpenURL " + url);
    }

    /// <summary>Files under Resources/ in the output folder, named without extension.</summary>
    public static class Resources
    {
        static string Dir(string path) => Path.Combine(AppContext.BaseDirectory, "Resources", path);

        public static T Load<T>(string path) where T : Object
        {
            // A missing folder throws DirectoryNotFoundException here, where Unity returns null.
            string file = Directory.GetFiles(Path.GetDirectoryName(Dir(path)), Path.GetFileName(path) + ".*").FirstOrDefault();
            // Any file found becomes a TextAsset, so asking for another type throws
            // InvalidCastException instead of loading that asset.
            return file == null ? null : (T)(Object)new TextAsset { name = path, text = File.ReadAllText(file) };
        }

        public static T[] LoadAll<T>(string path) where T : Object, new() =>
            Directory.GetFiles(Dir(path)).OrderBy(f => f, StringComparer.Ordinal)
                .Select(f => new T { name = Path.GetFileNameWithoutExtension(f) }).ToArray();
    }

    public static class JsonUtility
    {
        /// <summary>
        /// Unlike Unity's JsonUtility, System.Text.Json also writes public properties and skips
        /// private fields marked SerializeField.
        /// </summary>
        static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };
        public static string ToJson(object obj) => JsonSerializer.Serialize(obj, obj.GetType(), options);
        public static T FromJson<T>(string json) => JsonSerializer.Deserialize<T>(json, options);
    }

    public class TextAsset : Object { public string text; }
    public class Texture : Object { }
    public class Sprite : Object { }
    public class Mesh : Object { }
    public class AudioClip : Object { }
    public class Material : Object { public Texture mainTexture; }
    public class MeshFilter : Component { public Mesh mesh; }
    public class MeshRenderer : Component { public Material material; }
    public class SkinnedMeshRenderer : Component { public Material[] materials; }

    public class Camera : Component
    {
        /// <summary>
        /// Any Camera counts here; Unity's main is the first enabled camera tagged MainCamera.
        /// </summary>
        public static Camera main => Object.FindObjectOfType<Camera>();
    }

    public class Animation : Component
    {
        /// <summary>The clip last asked to play.</summary>
        public string playing;
        public void Play(string clip) { playing = clip; }
    }

    public class AudioSource : Component
    {
        public AudioClip clip;
        public bool loop, isPlaying;
        public float volume = 1;
        /// <summary>The effect last played.</summary>
        public AudioClip oneShot;
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
        public void PlayOneShot(AudioClip clip) { oneShot = clip; }
    }

    /// <summary>Writes a blank greyscale PNG of the given size: what a capture gives with no renderer.</summary>
    static class BlankPng
    {
        public static void Write(string path, int width, int height)
        {
            var data = new MemoryStream();
            using (var z = new ZLibStream(data, CompressionLevel.Fastest)) z.Write(new byte[(width + 1) * height]);
            var header = new byte[13];
            BinaryPrimitives.WriteInt32BigEndian(header, width);
            BinaryPrimitives.WriteInt32BigEndian(header.AsSpan(4), height);
            header[8] = 8;
            using var file = File.Create(path);
            file.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
            Chunk(file, "IHDR", header);
            Chunk(file, "IDAT", data.ToArray());
            Chunk(file, "IEND", new byte[0]);
        }

        static void Chunk(Stream s, string type, byte[] data)
        {
            var body = Encoding.ASCII.GetBytes(type).Concat(data).ToArray();
            var number = new byte[4];
            BinaryPrimitives.WriteInt32BigEndian(number, data.Length);
            s.Write(number);
            s.Write(body);
            uint crc = 0xFFFFFFFF;
            foreach (byte b in body)
            {
                crc ^= b;
                for (int k = 0; k < 8; k++) crc = (crc >> 1) ^ (0xEDB88320 & (0 - (crc & 1)));
            }
            BinaryPrimitives.WriteUInt32BigEndian(number, ~crc);
            s.Write(number);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>Loads the named scene at the end of the frame.</summary>
        public static void LoadScene(string sceneName) => EngineHost.pendingScene = sceneName;
    }
}

namespace UnityEngine.UI
{
    public class Text : Component { public string text; }

    public class Image : Component
    {
        public Sprite sprite;
        public Color color = new Color(1, 1, 1, 1);
    }

    public class Slider : MonoBehaviour
    {
        /// <summary>
        /// A plain field: setting it neither clamps nor notifies, unlike Unity's value property.
        /// </summary>
        public float value;
        public void SetValueWithoutNotify(float input) { value = input; }
    }
}
