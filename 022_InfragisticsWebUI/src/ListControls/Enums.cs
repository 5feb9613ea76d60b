/*
 * Declares the image viewer enums: numbered property slots for the viewer, its items and its
 * scroll animations, the animation kinds and alignments, and the roles of its styled parts. In
 * several props enums the first member takes the Count of another enum, so the two sets share no
 * numbers.
 */
using System;

namespace Infragistics.Web.UI.ListControls
{
    #region enum "AnimationObjectProps"

    /// <summary>
    /// Duration is 0 and EquationType is 1, so Count is 2, the value the three animation-type props
    /// enums below start from.
    /// </summary>
    public enum AnimationObjectProps
    {
        Duration,
        EquationType,
        Count
    }

    #endregion //enum "AnimationObjectProps"

    #region enum "ContinuousAnimationProps"

    public enum ContinuousAnimationProps
    {
        /// <summary>
        /// MaxSpeed is set to 2, the value of AnimationObjectProps.Count, so it shares no number
        /// with Duration or EquationType, and Count comes out as 3.
        /// </summary>
        MaxSpeed = 2,
        Count
    }

    #endregion //enum "ContinuousAnimationProps"

    #region enum "ImageItemProps"

    /// <summary>
    /// The seven members run from ImagePath at 5 to DisabledCssClass at 11, so Count is 12.
    /// </summary>
    public enum ImageItemProps
    {
        ImagePath = 5,
        AltText,
        HoverImageUrl,
        CssClass,
        SelectedCssClass,
        HoverCssClass,
        DisabledCssClass,
        Count
    }

    #endregion //enum "ImageItemProps"

    #region enum "ImageViewerProps"

    public enum ImageViewerProps
    {
        /// <summary>
        /// Orientation is 1, the value of ScrollAnimationsProps.Count. The last member, WrapAround,
        /// is 5, and Count is 6.
        /// </summary>
        Orientation = 1,
        FirstItem,
        ScrollPosition,
        DragScrollEnabled,
        WrapAround,
        Count
    }

    #endregion //enum "ImageViewerProps"

    #region enum "ImageViewerRoles"

    /// <summary>
    /// The second half repeats the first 32 members in the same order with a _Vert suffix, so each
    /// _Vert value is its plain counterpart plus 32. They run from Control_Vert at 32 to
    /// ImageDisabled_Vert at 63.
    /// </summary>
    public enum ImageViewerRoles
    {
        Control,
        HeaderPadding,
        HeaderContentArea,
        HeaderContentLeft,
        HeaderContent,
        HeaderContentRight,
        HeaderArea,
        FooterPadding,
        FooterContentArea,
        FooterContentLeft,
        FooterContent,
        FooterContentRight,
        FooterArea,
        EdgeTop,
        EdgeLeft,
        EdgeBottom,
        EdgeRight,
        CornerTopLeft,
        CornerTopRight,
        CornerBottomLeft,
        CornerBottomRight,
        PrevButtonArea,
        PrevButton,
        NextButtonArea,
        NextButton,
        ImageAreaContainer,
        ImageArea,
        Image,
        ImageSelected,
        ImageHover,
        OtherImageHover,
        ImageDisabled,
        Control_Vert,
        HeaderPadding_Vert,
        HeaderContentArea_Vert,
        HeaderContentLeft_Vert,
        HeaderContent_Vert,
        HeaderContentRight_Vert,
        HeaderArea_Vert,
        FooterPadding_Vert,
        FooterContentArea_Vert,
        FooterContentLeft_Vert,
        FooterContent_Vert,
        FooterContentRight_Vert,
        FooterArea_Vert,
        EdgeTop_Vert,
        EdgeLeft_Vert,
        EdgeBottom_Vert,
        EdgeRight_Vert,
        CornerTopLeft_Vert,
        CornerTopRight_Vert,
        CornerBottomLeft_Vert,
        CornerBottomRight_Vert,
        PrevButtonArea_Vert,
        PrevButton_Vert,
        NextButtonArea_Vert,
        NextButton_Vert,
        ImageAreaContainer_Vert,
        ImageArea_Vert,
        Image_Vert,
        ImageSelected_Vert,
        ImageHover_Vert,
        OtherImageHover_Vert,
        ImageDisabled_Vert
    }

    #endregion //enum "ImageViewerRoles"

    #region enum "NextItemAlignment"

    public enum NextItemAlignment
    {
        Near,
        Center,
        Far
    }

    #endregion //enum "NextItemAlignment"

    #region enum "NextItemAnimationProps"

    public enum NextItemAnimationProps
    {
        Alignment = 2,
        Count
    }

    #endregion //enum "NextItemAnimationProps"

    #region enum "PageAnimationProps"

    public enum PageAnimationProps
    {
        /// <summary>
        /// Count is set straight to 2, the value of AnimationObjectProps.Count, so this set adds no
        /// members of its own.
        /// </summary>
        Count = 2
    }

    #endregion //enum "PageAnimationProps"

    #region enum "ScrollAnimation"

    public enum ScrollAnimation
    {
        Continuous,
        NextItem,
        Page
    }

    #endregion //enum "ScrollAnimation"

    #region enum "ScrollAnimationsProps"

    public enum ScrollAnimationsProps
    {
        Type,
        Count
    }

    #endregion //enum "ScrollAnimationsProps"
}
