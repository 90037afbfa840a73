/*
 * Declares a sealed marker attribute named PreserveAttribute that can mark classes, structs,
 * enums, interfaces, delegates, constructors, methods, properties, fields and events. It holds no
 * logic, only two boolean flags, and is excluded from code coverage.
 */
namespace RefitInternalGenerated {

	[global::System.AttributeUsage(
		global::System.AttributeTargets.Class | 
		global::System.AttributeTargets.Constructor | 
		global::System.AttributeTargets.Delegate | 
		global::System.AttributeTargets.Enum | 
		global::System.AttributeTargets.Event | 
		global::System.AttributeTargets.Field | 
		global::System.AttributeTargets.Interface | 
		global::System.AttributeTargets.Method | 
		global::System.AttributeTargets.Property | 
		global::System.AttributeTargets.Struct
	)]
	[global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
	sealed class PreserveAttribute : global::System.Attribute {

		public bool AllMembers;

		public bool Conditional;
	}
}
