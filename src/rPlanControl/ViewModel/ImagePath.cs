namespace rPlanControl.ViewModel
{
    /// <summary>The two identity-document photos of a worker, as data URIs.</summary>
    public class ImagePath
    {
        public string ImagePath1 { get; set; }
        public string ImagePath2 { get; set; }
    }
}
