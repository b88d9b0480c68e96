using System.Windows.Forms.Design;

namespace Selnelin.Mirorex
{
    /// <summary>
    /// The banner's size is fixed: it can be moved but not sized.
    /// </summary>
    internal class MirorexBannerDesigner : ControlDesigner
    {
        public override SelectionRules SelectionRules
        {
            get { return SelectionRules.Moveable | SelectionRules.Visible; }
        }
    }

    /// <summary>
    /// The search box's size is fixed too: it can be moved but not sized.
    /// </summary>
    internal class MirorexSearchBoxDesigner : MirorexBannerDesigner
    {
    }

    /// <summary>
    /// The label's height is fixed: it can be moved and sized in width only.
    /// </summary>
    internal class MirorexLabelDesigner : ControlDesigner
    {
        public override SelectionRules SelectionRules
        {
            get { return SelectionRules.Moveable | SelectionRules.Visible | SelectionRules.LeftSizeable | SelectionRules.RightSizeable; }
        }
    }
}
