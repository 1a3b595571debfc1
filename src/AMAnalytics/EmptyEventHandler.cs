using System;
using UnityEngine;

namespace AMAnalytics
{
    /// <summary>
    /// Delegate for empty event.
    /// </summary>
    public delegate void EmptyEventHandler();
}
