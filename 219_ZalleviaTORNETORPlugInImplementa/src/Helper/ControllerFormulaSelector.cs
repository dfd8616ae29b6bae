using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Helper
{
    /// <summary>
    /// Chooses PWM frequency and I²t time for a controller so that its rated and maximum currents
    /// cover the motor's requirements.
    /// </summary>
    public class ControllerFormulaSelector
    {
        /// <summary>
        /// Used to compare the current values (the allowance is set to 2%).
        /// </summary>
        private const int CURRENT_COMPARE_TOLERANCE = 2;

        /// <summary>
        /// One candidate pairing of PWM frequency and I²t time.
        /// </summary>
        private class ControllerFormulaId
        {
            public int PwmFrequency { get; private set; }
            public double I2tTime { get; private set; }


            public ControllerFormulaId(int pwmFrequency, double i2TTime)
            {
                PwmFrequency = pwmFrequency;
                I2tTime = i2TTime;
            }
        }

        public ControllerFormulaSelector(Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain.Controller controller)
        {
            Controller = controller;
            AvailablePwmFrequencies = PwmFrequencyMapping.GetAvailablePwmFrequencies(controller);
        }
        
        public Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain.Controller Controller { get; private set; }
        /// <summary>
        /// The list of selectable PWM frequencies.
        /// </summary>
        public List<int> AvailablePwmFrequencies { get; private set; }
        /// <summary>
        /// As result the chosen PWM frequency.
        /// </summary>
        public int PwmFrequency { get; private set; }
        /// <summary>
        /// As result the chosen I^2t value.
        /// </summary>
        public double I2tTime { get; private set; }

        /// <summary>
        /// Selects a compatible controller formula based on the maximum power consumption of the motor and its controller.
        /// If found, properties I2tTime and PwmFrequency will be set.
        /// </summary>
        /// <param name="ratedCurrent">The maximum rated power stage current in Ampere.</param>
        /// <param name="maximumCurrent">The maximum current in Ampere.</param>
        /// <remarks>
        /// The parameters ratedCurrent and maximumCurrent come from the motor/controller combination concerning the power
        /// consumption which is influenced by the pwm frequency and by the I^2T value.
        /// The aim is to find a formula which provides a current value which is higher than or equal to the values from the parameters
        /// (within a tolerance of 2%). If no such formula exists, the formulas providing the highest current are used instead.
        /// Among the compatible formulas the one with the highest PWM frequency and, for it, the highest I^2T time is chosen.
        /// </remarks>
        public void Select(
            double ratedCurrent, 
            double maximumCurrent)
        {
            // Without current characteristics no formula can be evaluated, so the call fails
            // instead of returning defaults.
            if (Controller == null || Controller.MaximumCurrentCharacteristics == null)
                throw new NotSupportedException();

            var compatibleConfigurations = GetCompatibleFormulas(ratedCurrent, maximumCurrent);
            
            // The frequency is chosen first and the I²t time only among formulas with that
            // frequency; if no formula exists, both results stay 0.
            this.PwmFrequency = GetMaximumFrequency(compatibleConfigurations);
            I2tTime = GetMaximumI2tTime(compatibleConfigurations, PwmFrequency);
        }

        /// <summary>
        /// Selects a compatible controller formula based on the given PWM frequency.
        /// If found, properties I2tTime and PwmFrequency will be set.
        /// </summary>
        /// <param name="pwmFrequency">The PWM frequency.</param>
        public void Select(int pwmFrequency)
        {
            if (Controller == null || Controller.MaximumCurrentCharacteristics == null)
                throw new NotSupportedException();

            PwmFrequency = pwmFrequency;

            // Starts from 0 so the first characteristic with a positive current is always taken.
            I2tTime = 0;
            double maximumCurrent = 0;
            foreach (var characteristic in Controller.MaximumCurrentCharacteristics)
            {
                var i2tTime = characteristic.CurrentSquaredTimesTime;
                // CalculateMaximumCurrent stores its result in Controller.MaximumCurrent, so the
                // value must be read straight after each call.
                Controller.CalculateMaximumCurrent(pwmFrequency, i2tTime);
                var current = Math.Round(Controller.MaximumCurrent.Value, 2);

                // The highest current wins; on equal rounded current the longer I²t time wins.
                if (current > maximumCurrent || 
                    (current == maximumCurrent && i2tTime > I2tTime))
                {
                    maximumCurrent = current;
                    I2tTime = i2tTime;
                }
            }
        }

        /// <summary>
        /// Gets the maximum I2T Time for the given PWM frequency and maximum current value.
        /// </summary>
        public double GetMaximumI2TTime(int pwmFrequency, double maximumCurrent)
        {
            if (Controller == null || Controller.MaximumCurrentCharacteristics == null)
                throw new NotSupportedException();

            double maximumI2TTime = 0;
            foreach (var characteristic in Controller.MaximumCurrentCharacteristics)
            {
                var i2tTime = characteristic.CurrentSquaredTimesTime;
                Controller.CalculateMaximumCurrent(pwmFrequency, i2tTime);
                var current = Math.Round(Controller.MaximumCurrent.Value, 2);

                // Keeps the longest I²t time whose current still reaches the requested maximum;
                // returns 0 if none does.
                if (i2tTime > maximumI2TTime && current >= maximumCurrent)
                {
                    maximumI2TTime = i2tTime;
                }
            }

            return maximumI2TTime;
        }

         /// <summary>
         /// Currents are rounded to two decimals before comparing, and the frequencies are
         /// prefiltered by rated current.
         /// </summary>
         private List<ControllerFormulaId> GetCompatibleFormulas(double ratedCurrent, double maximumCurrent)
        {
            var compatibleFrequencies = GetCompatibleFrequencies(ratedCurrent);
             double maximumCurrentValue = 0;

            var result = new List<ControllerFormulaId>();
            foreach (var frequency in compatibleFrequencies)
            {
                var usedFrequency = frequency;
                foreach (var characteristic in Controller.MaximumCurrentCharacteristics)
                {
                    var i2tTime = characteristic.CurrentSquaredTimesTime;
                    Controller.CalculateMaximumCurrent(usedFrequency, i2tTime);
                    var controllerCurrent = Math.Round(Controller.MaximumCurrent.Value, 2);

                    // A formula counts if its current exceeds the requirement or lies within the
                    // 2% tolerance below it.
                    if (controllerCurrent > maximumCurrent || IsEqualCurrent(controllerCurrent, maximumCurrent))
                    {
                        result.Add(new ControllerFormulaId(usedFrequency, i2tTime));
                    }

                    // store interim result
                    if (controllerCurrent > maximumCurrentValue)
                        maximumCurrentValue = controllerCurrent;
                }
            }

            // If the result is empty, we may search for the highest current and search again
            if (result.Count == 0)
            {
                // Fallback: no formula reaches the requirement, so every formula within 2% of the
                // best current found is taken instead.
                foreach (var frequency in compatibleFrequencies)
                {
                    var usedFrequency = frequency;
                    foreach (var characteristic in Controller.MaximumCurrentCharacteristics)
                    {
                        var i2tTime = characteristic.CurrentSquaredTimesTime;
                        Controller.CalculateMaximumCurrent(usedFrequency, i2tTime);
                        var currentValue = Math.Round(Controller.MaximumCurrent.Value, 2);

                        if (IsEqualCurrent(currentValue, maximumCurrentValue))
                        {
                            result.Add(new ControllerFormulaId(usedFrequency, i2tTime));
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Same two-pass rule as for maximum current, applied to rated current per frequency.
        /// </summary>
        private IEnumerable<int> GetCompatibleFrequencies(double ratedCurrent)
        {
            double maximumCurrent = 0;

            var result = new List<int>();
            foreach (var frequency in AvailablePwmFrequencies)
            {
                // CalculateRatedCurrent writes to Controller.RatedCurrent, which is read
                // immediately.
                Controller.CalculateRatedCurrent(frequency);
                var currentValue = Math.Round(Controller.RatedCurrent.Value, 2);

                if (currentValue > ratedCurrent || IsEqualCurrent(currentValue, ratedCurrent))
                {
                    result.Add(frequency);
                }

                // store interim result
                if (currentValue > maximumCurrent)
                    maximumCurrent = currentValue;
            }

            // If the result is empty, we may search for the highest current and search again
            if (result.Count == 0)
            {
                foreach (var frequency in AvailablePwmFrequencies)
                {
                    Controller.CalculateRatedCurrent(frequency);
                    var currentValue = Math.Round(Controller.RatedCurrent.Value, 2);

                    // Fallback keeps every frequency whose rated current is within 2% of the
                    // highest one reached.
                    if (IsEqualCurrent(currentValue, maximumCurrent))
                    {
                        result.Add(frequency);
                    }
                }
            }

            return result;
        }

        private static int GetMaximumFrequency(IEnumerable<ControllerFormulaId> formulas)
        {
            int maximumFrequency = 0;

            foreach (var f in formulas)
            {
                // Using >= makes an empty list yield 0.
                if (f.PwmFrequency >= maximumFrequency)
                {
                    maximumFrequency = f.PwmFrequency;
                }
            }

            return maximumFrequency;
        }

        private static double GetMaximumI2tTime(IEnumerable<ControllerFormulaId> formulas, int frequency)
        {
            double maximumI2tTime = 0;

            foreach (var f in formulas)
            {
                if (f.PwmFrequency == frequency)
                {
                    if (f.I2tTime > maximumI2tTime)
                    {
                        maximumI2tTime = f.I2tTime;
                    }
                }
            }

            return maximumI2tTime;
        }

        /// <summary>
        /// Relative difference of the larger to the smaller value, rounded to two decimals; e.g.
        /// 10.0 and 10.15 give 0.02 and count as equal, 10.3 does not.
        /// </summary>
        private static bool IsEqualCurrent(double current1, double current2)
        {
            // Starting at 1 makes identical values give a difference of 0.
            double diff = 1;
            if (current1 < current2)
                diff = current2 / current1;
            else if (current1 > current2)
                diff = current1 / current2;

            diff = Math.Round(diff - 1, 2);
            return diff <= 0.02;
        }
    }
}
