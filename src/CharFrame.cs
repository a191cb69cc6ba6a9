/*
 * Holds anchor transforms, such as HeadUp, which Ghost uses to place floating enhance numbers.
 */
using UnityEngine;

public class CharFrame : MonoBehaviour
{
    public Transform HeadUp;
    public Transform HurtAnchor;

    public Transform LaunchAnchor;
    public Transform StepAnchor;
    public Transform BodyAnchor;
}
