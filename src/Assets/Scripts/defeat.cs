/*
 * Animator state behaviour with no overridden callbacks, so it changes nothing.
 */
using UnityEngine;

public class defeat : StateMachineBehaviour
{
}
