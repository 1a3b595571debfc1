using System;

namespace AnalytiAll
{
    /// <summary>
    /// Delegate for empty event.
    /// </summary>
    public delegate void EmptyEventHandler();
}
