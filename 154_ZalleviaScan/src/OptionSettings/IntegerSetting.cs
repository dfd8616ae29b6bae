/*
 * Integer-typed setting that refuses values outside an inclusive range by cancelling the change
 * before it takes effect.
 */
using Zallevia.Sys.Persistance;

namespace Zallevia.Scan.OptionSettings
{
    internal class IntegerSetting : Setting
    {
        public int MinValue { get; set; }
        public int MaxValue { get; set; }
        
        public IntegerSetting(string key) : base(key, typeof(int)) { }

        public IntegerSetting(string key, bool persist)
            : base(key, typeof(int), persist) { }

        public IntegerSetting(string relativePath, string key, bool persist)
            : base(relativePath, key, typeof(int), persist) { }

        public IntegerSetting(string key, string category, string subCategory, string description, bool persist)
            : base(key, typeof(int), category, subCategory, description, persist) { }

        protected override void OnBeforeValueChanged(SettingValueChangedEventArgs args)
        {
            // Both bounds default to 0, so until they are set, Cancel is set for every value
            // except 0; with MinValue 1 and MaxValue 10, 10 passes and 11 is cancelled. The base
            // handler still runs either way.
            if((int)args.Value < MinValue || (int)args.Value > MaxValue)
                args.Cancel = true;
            base.OnBeforeValueChanged(args);
        }
    }
}
