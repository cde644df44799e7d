// Stand-in for the screen-capture package: there is no renderer, so a capture saves a blank PNG
// of the asked size into the album folder, kept under persistentDataPath as the device's storage,
// and raises onSuccess with the file's path, or onError with the reason it could not be written.
using System;
using System.IO;
using UnityEngine;

public enum ImageType { PNG }

public static class CaptureAndSaveEventListener
{
    public static event Action<string> onSuccess;
    public static event Action<string> onError;

    internal static void Raise(bool success, string message) => (success ? onSuccess : onError)?.Invoke(message);
}

public class CaptureAndSave : MonoBehaviour
{
    string albumPath = "";

    public void SetAlbumPath(string path)
    {
        albumPath = path;
    }

    public void CaptureAndSaveToAlbum(ImageType imageType) => CaptureAndSaveToAlbum(Screen.width, Screen.height, Camera.main, imageType);

    public void CaptureAndSaveToAlbum(int width, int height, Camera camera, ImageType imageType)
    {
        try
        {
            string album = Directory.CreateDirectory(Path.Combine(Application.persistentDataPath, albumPath.TrimStart('/'))).FullName;
            string file = Path.Combine(album, "Image_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + "_" + Directory.GetFiles(album).Length + ".png");
            BlankPng.Write(file, width, height);
            CaptureAndSaveEventListener.Raise(true, file);
        }
        catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
        {
            CaptureAndSaveEventListener.Raise(false, e.Message);
        }
    }
}
