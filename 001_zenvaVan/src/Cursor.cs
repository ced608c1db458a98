using System;
using Newtonsoft.Json;

internal sealed class Cursor : ProgressBase
{
    private int index;
    private int total;

    public Cursor()
    {
    }

    public int Index()
    {
        return index;
    }

    /// <summary>
    /// No range check, so index may be negative or exceed total.
    /// </summary>
    public void Index(int value)
    {
        index = value;
    }

    public int Total()
    {
        return total;
    }

    public void Total(int value)
    {
        total = value;
    }

    /// <summary>
    /// Every Cursor reports the fixed record-type code 4.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public override byte __necf4bcc37efec6c0a710ace9()
    {
        return 4;
    }
}
