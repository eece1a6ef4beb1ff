// A short example of the OpenCV bindings: two small images made in code (a white square, then the
// same square two pixels to the right), AKAZE keypoints of each, brute-force matching of their
// descriptors, and Farneback optical flow from the first image to the second.
using System;
using Org.Opencv.Core;
using Org.Opencv.Features2d;
using Org.Opencv.Video;

Mat Square(int left)
{
    var image = new Mat(96, 96, 0);
    var pixels = new byte[96 * 96];
    for (int y = 32; y < 64; y++)
        for (int x = left; x < left + 32; x++)
            pixels[y * 96 + x] = 255;
    image.Put(0, 0, pixels);
    return image;
}

Mat first = Square(32), second = Square(34);
var akaze = AKAZE.Create();
var keypoints1 = new MatOfKeyPoint();
var keypoints2 = new MatOfKeyPoint();
var descriptors1 = new Mat();
var descriptors2 = new Mat();
akaze.Detect(first, keypoints1);
akaze.Compute(first, keypoints1, descriptors1);
akaze.Detect(second, keypoints2);
akaze.Compute(second, keypoints2, descriptors2);
Console.WriteLine($"AKAZE keypoints: {keypoints1.Rows()} and {keypoints2.Rows()}");

var matches = new MatOfDMatch();
BFMatcher.Create(6, true).Match(descriptors1, descriptors2, matches);
Console.WriteLine($"BFMatcher matches: {matches.Rows()}");
for (int i = 0; i < matches.Rows(); i++)
{
    double[] match = matches.Get(i, 0);
    Console.WriteLine($"  keypoint {match[0]} -> {match[1]}, distance {match[3]}");
}

var flow = new Mat();
FarnebackOpticalFlow.Create().Calc(first, second, flow);
double[] atCorner = flow.Get(32, 32);
Console.WriteLine($"Farneback flow at the square's top left corner: ({atCorner[0]:0.00}, {atCorner[1]:0.00})");
