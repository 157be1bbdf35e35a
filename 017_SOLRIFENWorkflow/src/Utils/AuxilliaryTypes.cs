/*
 * Workflow enums: document states, the comparisons a path condition can name, and comparison
 * kinds.
 */
namespace SOLRIFEN.Workflow.Utils
{
	internal enum WorkflowState
	{
		Limbo,
		CheckIn,
		CheckOut,
		Completed
	}
	internal enum Operation
	{
		Equal,
		Contains,
		StartsWith,
		EndsWith,
		GreaterThan,
		LessThan,
		GreaterThanOrEqualTo,
		LessThanOrEqualTo,
		NotEqual,
		LongerThan,
		ShorterThan
	}
	internal enum OperationType
	{
		Equality,
		Margin,
		Length
	}
}
