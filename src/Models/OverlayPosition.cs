/*
 * Lists six anchor positions for the overlay: three along the top and three along the bottom.
 */
namespace RadioShared.Models;

public enum OverlayPosition
{
    TopLeft,
    TopCenter,
    TopRight,
    BottomLeft,
    BottomCenter,
    BottomRight
}
