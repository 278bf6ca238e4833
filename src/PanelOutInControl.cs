/*
 * Completes the eight-relay, eight-input panel laid out in the designer. It rearranges the top row
 * of relay buttons and their description boxes, then fills three public arrays so callers can
 * reach relay buttons, relay descriptions and input indicators by zero-based channel index. The
 * InputsVisible property turns the whole inputs group on or off through _refreshControls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RealyBoard
{
    public partial class PanelOutInControl : UserControl
    {
        private Boolean _areInputsVisible = true;

        public PanelOutInControl()
        {
            InitializeComponent();

            // With false, relay 1 moves to X 6 and relay 4 to X 417, so the top row reads left to
            // right like the bottom row, where relay 5 sits at 6 and relay 8 at 417.
            _setOrientationToPhisical(false);

            // Slot i holds the control for channel i+1, so slot 0 is Relay 1; the arrays stay
            // empty until this constructor runs.
            checkBoxesRelays[0] = checkBoxRelay1;
            checkBoxesRelays[1] = checkBoxRelay2;
            checkBoxesRelays[2] = checkBoxRelay3;
            checkBoxesRelays[3] = checkBoxRelay4;
            checkBoxesRelays[4] = checkBoxRelay5;
            checkBoxesRelays[5] = checkBoxRelay6;
            checkBoxesRelays[6] = checkBoxRelay7;
            checkBoxesRelays[7] = checkBoxRelay8;

            textBoxesDescOut[0] = textBoxDescOut1;
            textBoxesDescOut[1] = textBoxDescOut2;
            textBoxesDescOut[2] = textBoxDescOut3;
            textBoxesDescOut[3] = textBoxDescOut4;
            textBoxesDescOut[4] = textBoxDescOut5;
            textBoxesDescOut[5] = textBoxDescOut6;
            textBoxesDescOut[6] = textBoxDescOut7;
            textBoxesDescOut[7] = textBoxDescOut8;

            checkBoxesInputs[0] = checkBoxInput1;
            checkBoxesInputs[1] = checkBoxInput2;
            checkBoxesInputs[2] = checkBoxInput3;
            checkBoxesInputs[3] = checkBoxInput4;
            checkBoxesInputs[4] = checkBoxInput5;
            checkBoxesInputs[5] = checkBoxInput6;
            checkBoxesInputs[6] = checkBoxInput7;
            checkBoxesInputs[7] = checkBoxInput8;
        }

        /// <summary>
        /// Setting stores the flag and applies it at once; reading returns only the stored flag.
        /// </summary>
        public Boolean InputsVisible {
            get { return _areInputsVisible; }
            set
            { 
                _areInputsVisible = value;
                _refreshControls();
            }}

        /// <summary>
        /// Only Enabled changes, so the inputs group stays on screen; when disabled, WinForms greys
        /// its child check boxes too.
        /// </summary>
        private void _refreshControls() {
            if (_areInputsVisible)
                groupBoxInputs.Enabled = true;
            else
                groupBoxInputs.Enabled = false;
        } //refreshControls

        /// <summary>
        /// Moves relay buttons 1-4 and their description boxes, each keeping its Y. Columns sit 137 px
        /// apart (131 width plus 6 gap): 6, 143, 280, 417.
        /// True puts relay 1 at the right, as the designer layout does.
        /// </summary>
        private void _setOrientationToPhisical(Boolean value) {
            if (value) {
                checkBoxRelay1.Location = new Point(417, checkBoxRelay1.Location.Y);
                checkBoxRelay2.Location = new Point(280, checkBoxRelay2.Location.Y);
                checkBoxRelay3.Location = new Point(143, checkBoxRelay3.Location.Y);
                checkBoxRelay4.Location = new Point(6, checkBoxRelay4.Location.Y);
            } else {
                checkBoxRelay1.Location = new Point(6, checkBoxRelay1.Location.Y);
                checkBoxRelay2.Location = new Point(143, checkBoxRelay2.Location.Y);
                checkBoxRelay3.Location = new Point(280, checkBoxRelay3.Location.Y);
                checkBoxRelay4.Location = new Point(417, checkBoxRelay4.Location.Y);
            }
            // Runs after either branch so each description box copies its button's new X and stays
            // above it; with false, textBoxDescOut1 moves from (417, 19) to (6, 19).
            textBoxDescOut1.Location = new Point(checkBoxRelay1.Location.X, textBoxDescOut1.Location.Y);
            textBoxDescOut2.Location = new Point(checkBoxRelay2.Location.X, textBoxDescOut2.Location.Y);
            textBoxDescOut3.Location = new Point(checkBoxRelay3.Location.X, textBoxDescOut3.Location.Y);
            textBoxDescOut4.Location = new Point(checkBoxRelay4.Location.X, textBoxDescOut4.Location.Y);
        } //setOrientationToPhisical
    }
}
