/*
 * Holds a start, an end and an index i, each set once by the constructor.
 */
using System;
using UnityEngine;

[Serializable]
public class ThreadData {

    public int start;

    public int end;

    public int i;

    public ThreadData(int start, int end, int i)
    {
        this.start = start;
        this.end = end;
        this.i = i;
    }
}
