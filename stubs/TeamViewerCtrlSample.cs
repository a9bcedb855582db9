// Stand-in for the TeamViewer control sample namespace that frmInsallation.5.cs names in a using
// directive; nothing of it is used.
namespace TeamViewerCtrlSample { }
