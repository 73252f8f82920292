/*
 * Loads a PlotOptions into the dialog's controls. On OK it reads the controls back into a fresh
 * PlotOptions, hands it to the first open main window and has that window update and redraw;
 * Cancel only closes. The object passed to the constructor is only read, never changed.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace S_plane
{
    /// <summary>
    /// Edits a copy of the plot settings. OK hands a new PlotOptions object to the open main
    /// window, which compares it with the old one; Cancel changes nothing.
    /// </summary>
    public partial class FormOptions : Form
    {
        public FormOptions(PlotOptions plotOptions)
        {
            InitializeComponent();

            checkBoxFreqVisible.Checked = plotOptions.FreqVisible;
            checkBoxTimeVisible.Checked = plotOptions.TimeVisible;

            // Each button is set from a comparison, so only the one matching the enum ends up
            // checked; a value matching none leaves all unchecked, and OK then falls back to the
            // defaults below.
            radioButtonMagLinear.Checked = plotOptions.FreqVertAxis == PlotOptions.enumFreqVertAxis.MagLinear;
            radioButtonMagLog.Checked = plotOptions.FreqVertAxis == PlotOptions.enumFreqVertAxis.MagLog;
            radioButtonPhase.Checked = plotOptions.FreqVertAxis == PlotOptions.enumFreqVertAxis.Phase;

            radioButtonLinear.Checked = plotOptions.FreqHorizAxis == PlotOptions.enumFreqHorizAxis.Linear;
            radioButtonLog.Checked = plotOptions.FreqHorizAxis == PlotOptions.enumFreqHorizAxis.Log;

            radioButtonImpulse.Checked = plotOptions.TimeType == PlotOptions.enumTimeType.Impulse;
            radioButtonStep.Checked = plotOptions.TimeType == PlotOptions.enumTimeType.Step;
            radioButtonSSS.Checked = plotOptions.TimeType == PlotOptions.enumTimeType.SSS;

            // NumericUpDown throws when the value lies outside its Minimum and Maximum, which the
            // designer leaves at 0 and 100, so Omega must fall in that range.
            numericUpDownOmega.Value = (decimal)plotOptions.Omega;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            PlotOptions plotOptions = new PlotOptions();
            plotOptions.FreqVisible = checkBoxFreqVisible.Checked;
            plotOptions.TimeVisible = checkBoxTimeVisible.Checked;

            // With neither of these checked, dB magnitude is taken; likewise Log for the
            // horizontal axis and Impulse for the time response.
            if (radioButtonMagLinear.Checked)
                plotOptions.FreqVertAxis = PlotOptions.enumFreqVertAxis.MagLinear;
            else if (radioButtonPhase.Checked)
                plotOptions.FreqVertAxis = PlotOptions.enumFreqVertAxis.Phase;
            else
                plotOptions.FreqVertAxis = PlotOptions.enumFreqVertAxis.MagLog;

            plotOptions.FreqHorizAxis = radioButtonLinear.Checked ?
                PlotOptions.enumFreqHorizAxis.Linear : PlotOptions.enumFreqHorizAxis.Log;

            if (radioButtonStep.Checked)
                plotOptions.TimeType = PlotOptions.enumTimeType.Step;
            else if (radioButtonSSS.Checked)
                plotOptions.TimeType = PlotOptions.enumTimeType.SSS;
            else
                plotOptions.TimeType = PlotOptions.enumTimeType.Impulse;

            plotOptions.Omega = (double)numericUpDownOmega.Value;

            // First throws when no FormMain is open. Close comes last, so when a caller's
            // PerformClick returns the plots already show the new settings.
            FormMain formMain = Application.OpenForms.OfType<FormMain>().First();
            formMain.SetOptions(plotOptions);
            formMain.ShowWhichResponse(plotOptions.FreqVisible, plotOptions.TimeVisible);
            formMain.Calculate();
            formMain.UpdateGraphs();
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
