/// <summary>
/// Defines test-level events: leaving to the editor, and requesting and confirming a car.
/// </summary>
public enum TestLevelEvents {
	ExitToEditor,
	CreateCarRequest,
	CarCreated
}
