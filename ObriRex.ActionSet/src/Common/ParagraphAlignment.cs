/*
 * Internal horizontal paragraph alignment choices: Left, Center, Right and Full.
 */
namespace ObriRex.ActionSet.Common {
	
	internal enum ParagraphAlignment {
		Left,
		Center,
		Right,
		Full,
		}
}
