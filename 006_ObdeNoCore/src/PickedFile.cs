/*
 * A file that the file picker stored: its id in the picker's store, name, type and length.
 */
namespace ObdeNo.Core
{
    public class PickedFile
    {
        public string FileId { get; set; }
        public string FileName { get; set; }
        public string FileType { get; set; }
        public long FileLength { get; set; }
    }
}
