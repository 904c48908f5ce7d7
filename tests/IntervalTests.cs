/*
 * Tests the form's private CalcInterval by writing a number and a unit into its controls and
 * calling it by reflection. Valid input gives milliseconds. Input out of range or not a number
 * must raise an "Invalid Interval" box and reset the controls to one minute.
 */
using System.Windows.Forms;
using Xunit;

namespace PaperHanger.Tests
{
    public class IntervalTests
    {
        private static int CalcInterval(OneArmed form, string number, string unit)
        {
            App.Get<TextBox>(form, "txtInterval").Text = number;
            App.Get<ComboBox>(form, "cboInterval").Text = unit;
            return (int)App.Call(form, "CalcInterval");
        }

        [Fact]
        public void CalcIntervalGivesMillisecondsAndFallsBackToOneMinuteWithAWarning()
        {
            using (OneArmed form = App.Start(false))
            {
                // Two hours is 2×3600×1000 = 7,200,000 ms. Twenty-four days is 2,073,600,000,
                // which fits in an int, while 25 days would not.
                Assert.Equal(7200000, CalcInterval(form, "2", "Hour(s)"));
                Assert.Equal(2073600000, CalcInterval(form, "24", "Day(s)"));
                foreach (string[] bad in new[] { new[] { "25", "Day(s)" }, new[] { "x", "Minute(s)" } })
                {
                    string warning = null;
                    App.Answer(m => { warning = m.Text; App.Press(m, "OK"); });
                    Assert.Equal(60000, CalcInterval(form, bad[0], bad[1]));
                    Assert.Equal("Invalid Interval", warning);
                    Assert.Equal("1", App.Get<TextBox>(form, "txtInterval").Text);
                    Assert.Equal("Minute(s)", App.Get<ComboBox>(form, "cboInterval").Text);
                }
            }
        }
    }
}
