/*
 * Lists the two screen orientations, Portrait and Landscape, as enum values.
 */
namespace PrivoMex.Model.Enum
{
    public enum ScreenOrientation
    {
        Portrait,
        Landscape
    }
}
