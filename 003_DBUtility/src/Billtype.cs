/*
 * Maps an edition name and bill type to a result string looked up in StringTable, or returns an
 * empty string when no rule applies. Each comparison is plain string equality against a table
 * entry fetched by index at call time.
 */
using Support;

namespace DBUtility
{
	
	public partial class Billtype
	{
		
		public Billtype()
		{
		}

		
		/// <summary>
		/// Gives a non-empty result only when EditionName matches one of eleven table entries and
		/// BillType matches one of sixteen.
		/// </summary>
		public static string GetBillTypeCM(string EditionName, string BillType, string BillTypeName)
		{
			// Stays empty for an unlisted edition or bill type.
			string result = "";
			string disk = EditionName;
			if (disk == StringTable.GetString(430)
				|| disk == StringTable.GetString(445)
				|| disk == StringTable.GetString(460)
				|| disk == StringTable.GetString(475)
				|| disk == StringTable.GetString(490)
				|| disk == StringTable.GetString(505)
				|| disk == StringTable.GetString(520)
				|| disk == StringTable.GetString(535)
				|| disk == StringTable.GetString(550)
				|| disk == StringTable.GetString(567)
				|| disk == StringTable.GetString(584))
			{
				// The checks run top to bottom and the first equal entry decides, so the order
				// matters if two indices hold the same text.
				if (BillType == StringTable.GetString(601))
				{
					result = StringTable.GetString(606);
				}
				else if (BillType == StringTable.GetString(615))
				{
					result = StringTable.GetString(622);
				}
				else if (BillType == StringTable.GetString(639))
				{
					result = StringTable.GetString(646);
				}
				else if (BillType == StringTable.GetString(665))
				{
					result = StringTable.GetString(670);
				}
				else if (BillType == StringTable.GetString(677))
				{
					result = StringTable.GetString(680);
				}
				else if (BillType == StringTable.GetString(695))
				{
					result = StringTable.GetString(700);
				}
				else if (BillType == StringTable.GetString(717))
				{
					result = StringTable.GetString(724);
				}
				else if (BillType == StringTable.GetString(753))
				{
					result = StringTable.GetString(758);
				}
				else if (BillType == StringTable.GetString(775))
				{
					result = StringTable.GetString(780);
				}
				else if (BillType == StringTable.GetString(805))
				{
					result = StringTable.GetString(810);
				}
				else if (BillType == StringTable.GetString(827))
				{
					result = StringTable.GetString(834);
				}
				else if (BillType == StringTable.GetString(857))
				{
					result = StringTable.GetString(864);
				}
				else if (BillType == StringTable.GetString(889))
				{
					result = StringTable.GetString(892);
				}
				else if (BillType == StringTable.GetString(921))
				{
					result = StringTable.GetString(926);
				}
				else if (BillType == StringTable.GetString(941))
				{
					result = StringTable.GetString(946);
				}
				else if (BillType == StringTable.GetString(985))
				{
					// Only this last bill type also checks BillTypeName; any other name leaves the
					// result empty.
					if (BillTypeName == StringTable.GetString(990))
					{
						result = StringTable.GetString(1003);
					}
				}
			}
			// Callers should treat an empty string as "no mapping".
			return result;
		}
	}
}
