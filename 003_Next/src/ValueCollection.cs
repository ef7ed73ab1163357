/*
 * Keeps a running int total for each long id and returns either one id's total or the sum over all
 * ids.
 */
using System.Collections.Generic;       // Dictionary
using System.Linq;

namespace Next
{

public class ValueCollection
{
    private Dictionary<long, int> totalValues = new Dictionary<long, int>();
    
    public void AddValue(long id, int damage)
    {
        // The first value for an id creates its entry; later values add to it, e.g. 10 then 5
        // gives 15.
        if (!this.totalValues.ContainsKey(id))
        {
            this.totalValues.Add(id, damage);
        }
        else
        {
            this.totalValues[id] += damage;
        }
    }

    public int GetValue(long id)
    {
        // An id that was never added throws KeyNotFoundException.
        return this.totalValues[id];
    }

    public int GetValue()
    {
        // Returns 0 when empty. LINQ's int Sum throws OverflowException if the total goes past the
        // int range.
        return this.totalValues.Sum(x => x.Value);
    }
}
}
