/// <summary>
/// Defines the generator's five piece shapes and the events that request, build, leave or complete
/// generation.
/// </summary>
public enum GeneratorPieceTypes {
	Straight,
	Up,
	Down,
	Left,
	Right
}

public enum GeneratorEvents {
	RequestCreatePiece,
	RequestStartPiece,
	RequestFinishPiece,
	RequestGenerate,
	ExitToEditor,
	BuildRopeBridge,
	BuildBridge,
    GenerationComplete
}
