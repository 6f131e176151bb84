/// <summary>
/// Declares serializable enumerations in which every member has an explicit integer value. They
/// name options for anti-aliasing, screen alignment, bloom and shaft blending, bokeh and
/// depth-of-field settings, colour correction, edge detection, lens flares, touch-control states
/// and movement carried over on a jump.
/// </summary>
[System.Serializable]
public enum AAMode {
	FXAA2 = 0,
	FXAA3Console = 1,
	FXAA1PresetA = 2,
	FXAA1PresetB = 3,
	NFAA = 4,
	SSAA = 5,
	DLAA = 6,
}

[System.Serializable]
public enum Alignment {
	None = 0,
	LeftTop = 1,
	RightTop = 2,
	LeftBot = 3,
	RightBot = 4,
	MiddleTop = 5,
	MiddleBot = 6,
}

[System.Serializable]
public enum BloomScreenBlendMode {
	Screen = 0,
	Add = 1,
}

[System.Serializable]
public enum BokehDestination {
	/// <summary>
	/// Numbering starts at 1 here, and BackgroundAndForeground is 3, which is Background (1) plus
	/// Foreground (2).
	/// </summary>
	Background = 1,
	Foreground = 2,
	BackgroundAndForeground = 3,
}

[System.Serializable]
public enum ColorCorrectionMode {
	Simple = 0,
	Advanced = 1,
}

[System.Serializable]
public enum ConstraintAxis {
	X = 0,
	Y = 1,
	Z = 2,
}

[System.Serializable]
public enum ControlState {
	WaitingForFirstTouch = 0,
	WaitingForSecondTouch = 1,
	MovingCharacter = 2,
	WaitingForMovement = 3,
	ZoomingCamera = 4,
	RotatingCamera = 5,
	WaitingForNoFingers = 6,
}

[System.Serializable]
public enum Dof34QualitySetting {
	OnlyBackground = 1,
	BackgroundAndForeground = 2,
}

[System.Serializable]
public enum DofBlurriness {
	/// <summary>
	/// The values run 1, 2, 4 and skip 3. Unity stores enum fields as their integers, so
	/// renumbering a member changes what saved fields resolve to.
	/// </summary>
	Low = 1,
	High = 2,
	VeryHigh = 4,
}

[System.Serializable]
public enum DofResolution {
	/// <summary>
	/// Numbering starts at 2, and the larger number goes with the lower named resolution.
	/// </summary>
	High = 2,
	Medium = 3,
	Low = 4,
}

[System.Serializable]
public enum EdgeDetectMode {
	Thin = 0,
	Thick = 1,
}

[System.Serializable]
public enum HDRBloomMode {
	Auto = 0,
	On = 1,
	Off = 2,
}

[System.Serializable]
public enum LensflareStyle34 {
	Ghosting = 0,
	Anamorphic = 1,
	Combined = 2,
}

[System.Serializable]
public enum MovementTransferOnJump {
	None = 0,
	InitTransfer = 1,
	PermaTransfer = 2,
	PermaLocked = 3,
}

[System.Serializable]
public enum ShaftsScreenBlendMode {
	Screen = 0,
	Add = 1,
}

[System.Serializable]
public enum SunShaftsResolution {
	Low = 0,
	Normal = 1,
	High = 2,
}

[System.Serializable]
public enum TweakMode34 {
	Basic = 0,
	Complex = 1,
}
