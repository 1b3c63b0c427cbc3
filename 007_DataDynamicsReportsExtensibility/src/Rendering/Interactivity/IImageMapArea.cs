using System;
using System.Drawing;

namespace DataDynamics.Reports.Extensibility.Rendering.Interactivity
{
    /// <summary>
    /// Defines the basic properties that are common to overlay map areas for clickable images.
    /// </summary>
    public interface IImageMapArea
    {

        /// <summary>
        /// Gets an array of coordinate pairs that define the boundaries of an overlay HTML image map.
        /// </summary>
        /// <returns>An array of coordinate pairs that define the overlay region.</returns>
        float[] Coordinates { get; }

        /// <summary>
        /// Gets the shape of the overlay image map.
        /// </summary>
        /// <returns>The shape of the overlay image map</returns>
        ImageMapShape shape { get; }

        /// <summary>
        /// Gets a value that represents the unique identifier of an overlay HTML image map.
        /// </summary>
        /// <returns>The value that represents the unique identifier of an HTML overlay area.</returns>
        string Id { get; }
    }

    #region Enum ImageMapShape

    /// <summary>
    /// Represents the shape of an overlay HTML image map.
    /// </summary>
    public enum ImageMapShape
    {
        /// <summary>
        /// Circular shaped overlay HTML image map.
        /// </summary>
        Circle = 0,

        /// <summary>
        /// Polygon shaped overlay HTML image map.
        /// </summary>
        Polygon = 1,

        /// <summary>
        /// Rectangle shaped overlay HTML image map.
        /// </summary>
        Rectangle = 2,
    }

    #endregion
}
