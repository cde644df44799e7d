/*
 * Randomizes the character once at Start. It shows one helmet and hides the rest, plays a pose
 * clip named "Pose|1" to "Pose|99", and gives every material on b a texture from ManagerGame's
 * textureChList.
 */
using System.Collections.Generic;
using UnityEngine;

public class RandomCharacterMainMenu : MonoBehaviour
{
    public Animation animation;
    private int tempPoseNumber;
    public SkinnedMeshRenderer b;
    public GameObject hat;
    public GameObject postion;
    public GameObject character;
    public Vector3 a;
    public float repeat;
    public float time;
    public List<GameObject> modelHelm;
    public int randomObj;

    private int random;

    void Start()
    {
        SetRandom();
    }

    void Update()
    {

    }


    public void SetRandom()
    {
        foreach (var item in modelHelm)
        {
            item.SetActive(false);
        }

        UnityEngine.Random.seed = UnityEngine.Random.Range(0, 99999);
        randomObj = UnityEngine.Random.Range(0, 150);
        // Integer division turns 0–149 into 0–14, for example 149 becomes 14, so modelHelm needs
        // 15 entries.
        randomObj = randomObj / 10;

        modelHelm[randomObj].SetActive(true);


        tempPoseNumber = UnityEngine.Random.Range(1, 100);

        UnityEngine.Random.seed = UnityEngine.Random.Range(0, 99999);
        random = UnityEngine.Random.Range(0, 150);
        // The texture index uses the same 0–14 range, so textureChList also needs 15 entries.
        random = random / 10;

        animation.Play("Pose|" + tempPoseNumber);
        foreach (var item in b.materials)
        {
            item.mainTexture = ManagerGame.Instance.textureChList[random];
        }
    }
}
