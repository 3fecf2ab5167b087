namespace GalraRo
{
    // The designer is used to override the baseline to produce sensibly formatted text boxes that 
    // look nice when placed next to labels in  a dialog.
    partial class VstTextBoxV01 
    {
        internal class UserControlDesigner : System.Windows.Forms.Design.ControlDesigner
        {
            // Force ControlDesigner to participate with snaplines
            public override bool ParticipatesWithSnapLines
            {
                get { return true; }
            }

            // Override the SnapLines property and add another to it
            public override System.Collections.IList SnapLines
            {
                get
                {
                    // Make a SnapLine list:
                    System.Collections.Generic.List<System.Windows.Forms.Design.Behavior.SnapLine> snaplines =
                        new System.Collections.Generic.List<System.Windows.Forms.Design.Behavior.SnapLine>();

                    // Include the default snaplines - otherwise would get lost after edit:
                    int max = base.SnapLines.Count;
                    for (int i = 0; i < max; i++)
                    {
                        System.Windows.Forms.Design.Behavior.SnapLine
                            sl = (System.Windows.Forms.Design.Behavior.SnapLine)base.SnapLines[i];
                        snaplines.Add(sl);
                    }

                    // Add new SnapLine in order to get the desired effect, the second param is 
                    // the offset of the text base used for lining up with labels
                    snaplines.Add(
                        new System.Windows.Forms.Design.Behavior.SnapLine(
                        System.Windows.Forms.Design.Behavior.SnapLineType.Baseline, 17));


                    return snaplines;
                }
            }

        }
    }
}
