/*
 * Binds a list of ImageList paths to row_images rows, and decodes each picture from disk every
 * time a row is drawn.
 */
using System.Collections.Generic;
using Android.App;
using Android.Graphics;
using Android.Views;
using Android.Widget;

namespace insuremax
{
    /// <summary>
    /// Rows of the video ad backgrounds: the picture, and its path in the hidden ImageID text that the
    /// spinner's selection reads.
    /// </summary>
    public class SpinnerAdapter : BaseAdapter<ImageList>
    {
        private readonly Activity context;
        private readonly List<ImageList> items;

        public SpinnerAdapter(Activity context, List<ImageList> items)
        {
            this.context = context;
            this.items = items;
        }

        public override ImageList this[int position] => items[position];

        public override int Count => items.Count;

        public override long GetItemId(int position) => position;

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View view = convertView ?? context.LayoutInflater.Inflate(Resource.Layout.row_images, null);
            view.FindViewById<TextView>(Resource.Id.ImageID).Text = items[position].ImageID;
            // DecodeFile gives null for a missing or unreadable file; the row then gets its path
            // but no new picture, so a recycled row can still show its previous one.
            Bitmap bitmap = BitmapFactory.DecodeFile(items[position].ImageID);
            if (bitmap != null)
            {
                view.FindViewById<ImageView>(Resource.Id.imgBackground).SetImageBitmap(bitmap);
                // Disposing here releases the managed wrapper as soon as the ImageView has been
                // handed the bitmap.
                bitmap.Dispose();
            }
            return view;
        }
    }
}
