using System;
using Telerik.WinControls.UI;

namespace PELVITO
{
    /// <summary>
    /// Event data of the diagnosis tree: a node and the value of its condition.
    /// </summary>
    internal sealed class CustomDiagnosisInfo : EventArgs
    {
        public CustomDiagnosisInfo(RadTreeNode node, int value)
        {
            Node = node;
            Value = value;
        }

        public RadTreeNode Node { get; private set; }

        public int Value { get; private set; }
    }
}
