// Stand-in (declarations only) for the MFC, Win32 and GDI+ types of the decompiled native code (001, 014).
// Opaque where the code only takes their address; it compiles against them and cannot run under Mono.
#pragma warning disable CS0169, CS0649

internal struct CEvriRelView { }

internal struct CMainFrame { }
