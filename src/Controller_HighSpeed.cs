/*
 * An empty component with no fields or callbacks.
 */
using UnityEngine; using System.Collections;

public class Controller_HighSpeed : MonoBehaviour
{

}
