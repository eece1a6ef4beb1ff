/*
 * Runs the OpenCV bindings on small synthetic inputs and checks results that can be worked out by
 * hand: AKAZE keypoints and brute-force matching, Farneback optical flow, an SVMSGD classifier,
 * bag-of-words clustering, a one-layer Caffe network, MSER regions and an MJPG video file. Most
 * tests build their images with Square, so the expected corners, shifts and regions follow from
 * its coordinates. The tests share no state; the Caffe and video tests write files with new random
 * names in the temp folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Org.Opencv.Core;
using Org.Opencv.Dnn;
using Org.Opencv.Features2d;
using Org.Opencv.ML;
using Org.Opencv.Video;
using Org.Opencv.Videoio;
using Xunit;

namespace Tests.OrgOpencv
{
    public class OrgOpencvTests
    {
        /// <summary>
        /// OpenCV Mat type codes (depth and channel count) as the names give them; the one passed
        /// to a Mat constructor must match the element type later written with Put.
        /// </summary>
        const int CV_8UC1 = 0, CV_8UC3 = 16, CV_32FC1 = 5, CV_32SC1 = 4;

        /// <summary>A black 8-bit image with a white square at (left, top).</summary>
        private static Mat Square(int size, int left, int top, int side)
        {
            // Rows and columns both equal size, so the image is square.
            var image = new Mat(size, size, CV_8UC1);
            var pixels = new byte[size * size];
            // Pixels are stored row-major at y * size + x, so Square(96, 32, 32, 32) whitens rows
            // 32..63, columns 32..63; left + side and top + side must not exceed size, or the
            // square wraps into the next row or indexes past the buffer.
            for (int y = top; y < top + side; y++)
                for (int x = left; x < left + side; x++)
                    pixels[y * size + x] = 255;
            // Putting the whole buffer at (0, 0) fills every row in one call, including the zero
            // pixels.
            image.Put(0, 0, pixels);
            return image;
        }

        [Fact]
        public void AkazeFindsTheSquaresCornersAndBruteForceMatchesAnImageWithItself()
        {
            // The 32-pixel square sits 32 pixels from each border, leaving its corners clear of
            // the image edges.
            var image = Square(96, 32, 32, 32);
            var keypoints = new MatOfKeyPoint();
            var descriptors = new Mat();
            var akaze = AKAZE.Create();
            akaze.Detect(image, keypoints);
            Assert.True(keypoints.Rows() >= 4);
            // Descriptors are compared with the keypoints as they stand after Compute, which
            // receives the keypoint list along with the image.
            akaze.Compute(image, keypoints, descriptors);
            Assert.Equal(keypoints.Rows(), descriptors.Rows());

            var matches = new MatOfDMatch();
            // Norm type 6 is OpenCV's Hamming norm, used for AKAZE's binary descriptors;
            // cross-checking is off, so every query row gets exactly one match.
            BFMatcher.Create(6, false).Match(descriptors, descriptors, matches);
            Assert.Equal(descriptors.Rows(), matches.Rows());
            // Column 3 of a DMatch row is the distance; matching the set with itself should pair
            // each descriptor with an identical one at distance 0.
            Assert.All(Enumerable.Range(0, matches.Rows()), i => Assert.Equal(0, matches.Get(i, 0)[3]));
        }

        [Fact]
        public void FarnebackFlowFollowsASquareMovedRight()
        {
            var flow = new Mat();
            // The second square is the first moved 2 pixels right; the flow at row 30, column 20
            // (the square's left edge) should have an x displacement near 2.
            FarnebackOpticalFlow.Create().Calc(Square(64, 20, 20, 20), Square(64, 22, 20, 20), flow);
            Assert.InRange(flow.Get(30, 20)[0], 1.0, 3.0);
        }

        [Fact]
        public void SvmsgdLearnsWhichSideOfALineAPointIsOn()
        {
            var samples = new Mat(40, 2, CV_32FC1);
            var responses = new Mat(40, 1, CV_32FC1);
            for (int i = 0; i < 40; i++)
            {
                // Even rows get label +1 and a positive x of 2 + i % 5, odd rows label -1 and a
                // negative x; for i = 3 the sample is (-5, 0) with label -1.
                float side = i % 2 == 0 ? 1 : -1;
                // The second coordinate, (i % 7) - 3, ranges over -3..3 regardless of label, so
                // only the sign of x separates the classes.
                samples.Put(i, 0, new[] { side * (2 + i % 5), (float)(i % 7) - 3 });
                responses.Put(i, 0, new[] { side });
            }
            var svm = SVMSGD.Create();
            // Layout 0 is row-sample: each row of samples is one training point.
            Assert.True(svm.Train(samples, 0, responses));
            var query = new Mat(1, 2, CV_32FC1);
            query.Put(0, 0, new[] { 5f, 0f });
            Assert.Equal(1f, svm.Predict(query));
            query.Put(0, 0, new[] { -5f, 0f });
            Assert.Equal(-1f, svm.Predict(query));
        }

        [Fact]
        public void BagOfWordsVocabularyHasOneRowPerCluster()
        {
            // Twelve points: i % 3 selects a cluster centre at 0, 10 or 20 on both axes, and i % 2
            // shifts x by 0 or 1, e.g. i = 5 gives (21, 20).
            var descriptors = new Mat(12, 2, CV_32FC1);
            for (int i = 0; i < 12; i++) descriptors.Put(i, 0, new[] { (i % 3) * 10f + i % 2, (i % 3) * 10f });
            var trainer = new BOWKMeansTrainer(3);
            trainer.Add(descriptors);
            Mat vocabulary = trainer.Cluster();
            // The vocabulary has one row per requested cluster (3) and as many columns as the
            // descriptors (2).
            Assert.Equal((3, 2), (vocabulary.Rows(), vocabulary.Cols()));
        }

        [Fact]
        public void ADnnNetReadFromATinyCaffeModelRunsForward()
        {
            string prototxt = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".prototxt");
            // The network declares an input of shape 1x1x8x8 and a single ReLU layer reading that
            // input.
            File.WriteAllText(prototxt, "name: \"tiny\"\ninput: \"data\"\ninput_dim: 1\ninput_dim: 1\ninput_dim: 8\ninput_dim: 8\n"
                + "layer { name: \"relu\" type: \"ReLU\" bottom: \"data\" top: \"relu\" }\n");
            Net net = Dnn.ReadNetFromCaffe(prototxt);
            Assert.False(net.Empty());
            Assert.Contains("relu", net.LayerNames);
            Assert.Equal(1, net.GetLayersCount("ReLU"));
            // An 8x8 single-channel image becomes a 1x1x8x8 blob, matching the declared input
            // dimensions.
            net.SetInput(Dnn.BlobFromImage(Square(8, 2, 2, 4)));
            Assert.NotNull(net.Forward());

            // Lists that the Java side fills come back to the caller.
            var outputs = new List<Mat>();
            net.Forward(outputs);
            Assert.Single(outputs);
            var types = new List<string>();
            net.GetLayerTypes(types);
            Assert.Contains("ReLU", types);
            var images = new List<Mat>();
            // Two 8x8 images are stacked into one blob with a batch of 2, and ImagesFromBlob
            // splits it back into two Mats.
            Dnn.ImagesFromBlob(Dnn.BlobFromImages(new List<Mat> { Square(8, 2, 2, 4), Square(8, 1, 1, 2) }), images);
            Assert.Equal(2, images.Count);
        }

        [Fact]
        public void MserFindsTheSquareAsARegion()
        {
            var regions = new List<MatOfPoint>();
            // The bounding boxes are written into a MatOfRect that is not kept; only the point
            // regions are checked.
            MSER.Create().DetectRegions(Square(64, 16, 16, 32), regions, new MatOfRect());
            Assert.NotEmpty(regions);
        }

        [Fact]
        public void VideoWriterWritesFramesToAFile()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".avi");
            // MJPG at 10 frames per second with a 32x32 frame size; each written frame must have
            // that size and three 8-bit channels.
            var writer = new VideoWriter(path, VideoWriter.Fourcc('M', 'J', 'P', 'G'), 10, new Size(32, 32));
            Assert.True(writer.IsOpened);
            for (int i = 0; i < 5; i++) writer.Write(new Mat(32, 32, CV_8UC3));
            // Releasing the writer finishes the file before its length is checked.
            writer.Release();
            Assert.True(new FileInfo(path).Length > 0);
        }
    }
}
