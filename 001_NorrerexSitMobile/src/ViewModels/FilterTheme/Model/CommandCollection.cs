/*
 * Records pending filter changes, one action per filter name. AddOrRemove adds an unseen filter
 * and ignores a repeat of its recorded action. When a different action arrives, the entry is
 * removed, so the two changes cancel out.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Norrerex.Sit.Mobile.ViewModels.FilterTheme.Model
{
    public class CommandCollection : Dictionary<string, Action>
    {
        public IEnumerable<string> AddedFilters()
        {
            return Keys.Where(x => this[x] == Action.Add);
        }

        public void AddOrRemove(string filter, Action action)
        {
            if (ContainsKey(filter))
            {
                if (this[filter] == action)
                    return;

                Remove(filter);
            }
            else
            {
                Add(filter, action);
            }
        }

        public IEnumerable<string> RemovedFilters()
        {
            return Keys.Where(x => this[x] == Action.Remove);
        }
    }
}
