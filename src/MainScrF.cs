/*
 * Declares MainScrF, a serializable MonoBehaviour whose Main method is empty.
 */
using UnityEngine;
using Boo.Lang;

[System.Serializable]

public class MainScrF : MonoBehaviour { 




public virtual void Main()
{
}

}
