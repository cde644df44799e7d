using UnityEngine;

/// <summary>
/// Sits beside ManagerDressRoom and plays the chosen pose on the dressed model.
/// </summary>
public class RandomPoseControll : MonoBehaviour {
    public Animation animation;

    /// <summary>
    /// Pose clips are named "Pose|1" to "Pose|99", as RandomCharacter plays them.
    /// </summary>
    public void ButtonSelectPose(int number) {
        animation.Play("Pose|" + number);
    }
}
