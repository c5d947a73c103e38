/*
 * Declares enums classifying text value kinds and selecting which fields return.
 */
namespace CYLAVIK
{
	public enum enTextType
	{
		typText,
		typSingedInt,
		typUnsingedInt,
		typSingedReal,
		typUnsingedReal,
		typDate,
		typIntString
	}

	public enum fReturnFields
	{
		fAll,
		fBasic,
		fAdd1,
		fAdd2
	}
}
