/*
 * Keeps re-presenting a character with a random helmet, pose and texture. Start records the
 * resting position and randomizes once. It then runs GG every repeat seconds, first after time
 * seconds. Each GG hides the character, re-randomizes it, puts it at moveBack and tweens it to the
 * rest point over one second.
 */
using System.Collections.Generic;
using UnityEngine;

public class RandomCharacter : MonoBehaviour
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

    private int random;
    public int randomObj;

    public Vector3 moveBack;
    public iTween.EaseType easytype;
    private Vector3 moveForward;

    void Start()
    {
        moveForward = this.gameObject.transform.position;
        // Subtracting (0, 0, -20) adds 20 on z, so moveBack is 20 units further along +z than the
        // rest point.
        moveBack = moveForward - new Vector3(0, 0, -20);

        SetRandom();
        // GG is invoked by its name string, so renaming the method stops the cycle.
        InvokeRepeating("GG", time, repeat);
    }

    public void GG()
    {
        character.SetActive(false);
        setForward();
    }

    private System.Collections.IEnumerator waitting(float wait)
    {
        Debug.Log("InvokeRepeating");
        setForward();
        yield return new WaitForSeconds(wait);
    }


    public void setForward()
    {
        SetRandom();

        this.gameObject.transform.position = moveBack;

        character.SetActive(true);
        iTween.MoveTo(this.gameObject, iTween.Hash("position", moveForward, "time", 1f, "easetype", easytype));
    }

    public void setBackwardStart()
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
        // Integer division maps 0–149 to 0–14, for example 137 becomes 13, so modelHelm needs at
        // least 15 entries.
        randomObj = randomObj / 10;

        modelHelm[randomObj].SetActive(true);


        // The bound of 100 is excluded, so the pose clips played run from "Pose|1" to "Pose|99".
        tempPoseNumber = UnityEngine.Random.Range(1, 100);

        UnityEngine.Random.seed = UnityEngine.Random.Range(0, 99999);
        random = UnityEngine.Random.Range(0, 150);
        // The same 0–14 mapping picks the texture index into textureChList.
        random = random / 10;

        animation.Play("Pose|" + tempPoseNumber);
        foreach (var item in b.materials)
        {
            item.mainTexture = ManagerGame.Instance.textureChList[random];
        }
    }

    void Update()
    {

    }

}
