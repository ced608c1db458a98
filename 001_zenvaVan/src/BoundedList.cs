/*
 * Pairs an ArrayList, created empty, with the first-period size passed to its only constructor.
 */
using System.Collections;

internal sealed partial class BoundedList
{
    private ArrayList data;
    private int first_period_size = -1;

    public BoundedList(int first_period_size)
    {
        data = new ArrayList();
        this.first_period_size = first_period_size;
    }
}
