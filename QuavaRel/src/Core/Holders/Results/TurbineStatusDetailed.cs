/*
 * Wraps a positional array of status values and exposes each slot through a getter that returns
 * the element at a fixed index as a string, or null when that element is not a string. IsBlink
 * derives a flag from the priority and SCADA state slots.
 */
using System;

namespace Core.Holders.Results
{
    public class TurbineStatusDetailed
    {
        private readonly Array _data;

        /// <summary>
        /// The array is kept by reference; a getter whose index lies past its end throws rather
        /// than returning null.
        /// </summary>
        public TurbineStatusDetailed(Array data)
        {
            _data = data;
        }

        private const string SCADA_ERR_STATE = "2";

        public string GetPriority()
        {
            return _data.GetValue(0) as string;
        }

        public string GetColor()
        {
            return _data.GetValue(1) as string;
        }

        public string GetUnitState()
        {
            return _data.GetValue(2) as string;
        }

        public string GetIcon(int number)
        {
            // Icons take the six slots at indexes 3 to 8; index 9 is the slot IsPriority reads.
            if (number < 0 || number > 5)
                throw new ArgumentException("Argument 'number' must be in between 0 and 5.");

            return _data.GetValue(3 + number) as string;
        }

        public string IsPriority()
        {
            return _data.GetValue(9) as string;
        }

        public string GetSCADAState()
        {
            return _data.GetValue(10) as string;
        }


        public string GetVendorState()
        {
            return _data.GetValue(11) as string;
        }

        public string GetAlarmSeverity()
        {
            return _data.GetValue(12) as string;
        }

        public string GetCountOfAlarms()
        {
            return _data.GetValue(13) as string;
        }

        public string GetAlarmId()
        {
            return _data.GetValue(14) as string;
        }

        public bool IsBlink()
        {
            // True only when the priority slot reads "true" in any letter case and the SCADA slot
            // equals SCADA_ERR_STATE, "2"; a null priority gives false.
            return IsPriority()?.ToLower() == "true" && GetSCADAState() == SCADA_ERR_STATE;
        }

        
    }
}
