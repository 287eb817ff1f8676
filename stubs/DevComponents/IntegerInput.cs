// Stand-in for DevComponents DotNetBar's IntegerInput (namespace DevComponents.Editors): a
// NumericUpDown for whole numbers. It takes any int until MinValue/MaxValue narrow it (prices such
// as 500000 go in as they are) and keeps Value between them: a value outside is set to the nearer
// bound. The side buttons' tooltips and ShowUpDown are kept as plain values.
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DevComponents.Editors
{
    public class IntegerInput : NumericUpDown
    {
        public IntegerInput()
        {
            DecimalPlaces = 0;
            Minimum = int.MinValue;
            Maximum = int.MaxValue;
        }

        public int MinValue
        {
            get => (int)Minimum;
            set => Minimum = value;
        }

        public int MaxValue
        {
            get => (int)Maximum;
            set => Maximum = value;
        }

        public new int Value
        {
            get => (int)base.Value;
            set => base.Value = Math.Max(MinValue, Math.Min(MaxValue, value));
        }

        // Mono's UpDownBase leaves ChangingText set when the number's text is already shown, and
        // then takes the next typed change for its own: a one-digit entry was shown but never
        // became Value. Here the flag is cleared, as .NET's UpDownBase clears it.
        protected override void UpdateEditText()
        {
            base.UpdateEditText();
            ChangingText = false;
        }

        public object ValueObject
        {
            get => Value;
            set => Value = Convert.ToInt32(value);
        }

        public bool ShowUpDown { get; set; }

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();

        public InputButtonSettings ButtonCalculator { get; } = new InputButtonSettings();

        public InputButtonSettings ButtonClear { get; } = new InputButtonSettings();

        public InputButtonSettings ButtonCustom { get; } = new InputButtonSettings();

        public InputButtonSettings ButtonCustom2 { get; } = new InputButtonSettings();

        public InputButtonSettings ButtonDropDown { get; } = new InputButtonSettings();

        public InputButtonSettings ButtonFreeText { get; } = new InputButtonSettings();
    }
}
