/*
 * Scales a raw reading by powers of 1000 into a metric prefix and returns the scaled value with
 * its unit string as a ValueUnit. The prefix is either picked from the value's magnitude or forced
 * by a target unit. ConvertFiveDay picks one prefix from a series' largest value and applies it to
 * the whole series, so its values stay comparable.
 */
using System;
using QuavaRel.MiScoutApp.Core.Holders.Results;

namespace Core.Utils
{
	public static class ConvertMethods
	{
		static double MinValue = 1;
		static double Divider = 1000;

		static readonly string[] SizeSuffixes = { "", "K", "M", "G", "T", "P", "E", "Z", "Y" };

		public static readonly string UnitWh = "Wh";
		public static readonly string UnitW = "W";

		/// <summary>
		/// With no targetUnit, order counts how often |value| can be divided by 1000 while still at
		/// least 1. For 1500 the loop gives 1.5 and then 0.0015, reaching order 2; after the
		/// decrement order is 1, so the result is 1.5 with "K" before unitType. Values below 1 keep
		/// order 0 and the bare unit.
		/// </summary>
		public static ValueUnit Convert(double value, string unitType, string targetUnit = null)
		{
			int order = -100;

			if (targetUnit == null)
			{
				order = 0;
				var absValue = Math.Abs(value);
				if (absValue >= MinValue)
				{
					while (absValue >= MinValue)
					{
						absValue /= Divider;
						order++;
					}
					order--;
				}
			}
			else
			{
				for (int i = 0; i < SizeSuffixes.Length; i++)
				{
					if (SizeSuffixes[i] + unitType == targetUnit)
					{
						order = i;
						break;
					}
				}
			}

			// -100 marks a targetUnit that matched no suffix plus unitType.
			if (order == -100)
			{
				throw new ArgumentException();
			}

			double multiplier = 1;

			for (int i = 0; i < order; i++)
			{
				multiplier *= Divider;
			}

			var convertedValue = order > 0 ? value / (multiplier) : value;
			var unit = SizeSuffixes[order] + unitType;

			return new ValueUnit(convertedValue, unit);
		}

		/// <summary>
		/// The maximum starts at 0, so neither nulls nor negative values raise it. Nulls stay null
		/// in the returned array, and maxValue is the maximum in the chosen unit.
		/// </summary>
		public static double?[] ConvertFiveDay(FiveDaysProductionResult source, string unitType, out string unit, out double maxValue)
		{
			double incomingMaxValue = 0;
			var sourceData = source.Data;
			for (var i = 0; i < sourceData.Length; i++)
			{
				if (sourceData[i] != null && sourceData[i] > incomingMaxValue)
				{
					incomingMaxValue = (double)sourceData[i];
				}
			}
			
			var result = Convert(incomingMaxValue, unitType);
			maxValue = result.Value;

			var conversionUnit = result.Unit;

			var workArr = new double?[sourceData.Length];
			unit=conversionUnit;

			for (var i = 0; i < sourceData.Length; i++)
			{
				if(sourceData[i]!=null){
					workArr[i] = Convert((double) sourceData[i], unitType, conversionUnit).Value;
				}
			}
			return workArr;
		}
	}

	public class ValueUnit
	{
		public ValueUnit(double value, string unit)
		{
			Value = value;
			Unit = unit;
		}

		public double Value { get; private set; }
		public string Unit { get; private set; }
	}
}
