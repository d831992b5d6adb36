/// <summary>
/// Returns a fixed 64-bit constant for each of thirteen listed element ids and -1 for any other id.
/// The switch is its only logic; it keeps no state.
/// </summary>
abstract class StringCheckSupport : LanguageSupport
{
	public static long _getElementData(int element)
	{
		switch (element)
		{
			case 23:
				return 52429280L;
			case 25:
				return 1407387820228675L;
			case 28:
				return 1709449412690L;
			case 75:
				return 25333791621644449L;
			case 85:
				return 45037340630188088L;
			case 99:
				return 50103138589212931L;
			case 101:
				return 49540446333960364L;
			case 102:
				return 73466695516553260L;
			case 103:
				return 45036473046532180L;
			case 110:
				return 50947533454115028L;
			case 112:
				return 20548364832669773L;
			case 115:
				return 15201113371574332L;
			case 116:
				return 14074788263624746L;
			default:
				return -1;
		}
	}
}
