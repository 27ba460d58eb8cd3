/*
 * Serves a JPEG thumbnail of an image stored on the server. The ImageUrl query value is mapped to
 * a file, scaled to the requested width W with its aspect ratio kept, encoded in memory and
 * written as the response body.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;


using System.Data.SqlClient;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Web.SessionState;


using System.Drawing;
using System.IO;
using System.Drawing.Imaging;

public partial class Image : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        string urlImg = Context.Request["ImageUrl"];
        // int.Parse throws if W is missing or not a number, so the request fails before any file
        // is opened.
        int largura = int.Parse(Context.Request["W"]);
        System.Drawing.Bitmap BitmapOriginal = new Bitmap(System.Web.HttpContext.Current.Server.MapPath(urlImg));
        BitmapOriginal.SetResolution(1, 1);
        // The height is W divided by the original width, times the original height, then truncated
        // by the cast; an 800x600 image with W=200 gives 0.25 x 600 = 150.
        double ratio = ((double)largura / BitmapOriginal.Width);
        ratio *= BitmapOriginal.Height;
        System.Drawing.Image Thumbnail = BitmapOriginal.GetThumbnailImage(largura, (int)ratio, new System.Drawing.Image.GetThumbnailImageAbort(ThumbnailCallback), IntPtr.Zero);
        MemoryStream ms = new MemoryStream();
        Thumbnail.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
        Byte[] imagem = ms.ToArray();
        ms.Dispose();
        Thumbnail.Dispose();
        BitmapOriginal.Dispose();
        this.Context.Response.ContentType = "image/x-jpeg";
        this.Context.Response.Clear();
        this.Context.Response.BinaryWrite(imagem);
    }

    public static bool ThumbnailCallback()
    {
        return false;
    }
}
