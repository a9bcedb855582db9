// Stand-in for the TeamViewer control sample namespace that frmInsallation.SerialModules.cs names
// in a using directive; nothing of it is used.
namespace TeamViewerCtrlSample { }
