/*
 * Two-value enum naming add and remove operations.
 */
using System;

namespace Norrerex.Sit.Mobile.ViewModels.FilterTheme.Model
{
    public enum Action
    {
        Add,
        Remove
    }
}
