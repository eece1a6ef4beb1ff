/*
 * Lets a holder expose its carousel items and handle removing an item or editing its image.
 */
using System.Collections.Generic;

namespace ObdeNo.Core
{
    public interface IHasCarousel
    {
        IList<CarouselViewItem> Documents { get; set; }

        void RemoveCarouselViewItem(CarouselViewItem item);
        void EditImage(CarouselViewItem item);
    }
}
