// Stand-in for the third-party knob user control (knobControl1), which no package registry serves:
// a TrackBar, which has the members the form uses (Value, Minimum, Maximum, ValueChanged).
namespace KnobControl
{
    public class KnobControl : System.Windows.Forms.TrackBar
    {
    }
}
