/*
 * Declares an empty MonoBehaviour with no fields or methods.
 */
using System;
using UnityEngine;

[Serializable]
public class NetProcessF : MonoBehaviour
{
}
