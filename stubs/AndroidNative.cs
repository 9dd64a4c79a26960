// Stand-in for the kit's native Android classes that AndroidJavaObject creates by the last segment of
// their Java name: the head tracker (MVR, whose licence check always refuses) and the face detector.

namespace AndroidNative
{
	// Head tracker. No sensors here and no key passes the licence check: update() reports error 1
	// and the angles stay 0.
	public class MVR
	{
		private const int LicenceError = 1;

		public void init(string key)
		{
		}

		public void enableMagAccelYaw(bool enable)
		{
		}

		public int update()
		{
			return LicenceError;
		}

		public float getPitch()
		{
			return 0f;
		}

		public float getYaw()
		{
			return 0f;
		}

		public float getRoll()
		{
			return 0f;
		}

		public void pause()
		{
		}

		public void resume()
		{
		}
	}

	// Face detector: at most one face, at the centroid of the bright pixels (luminance over half) of the
	// ARGB frame (row-major, width x height from Init); eye distance a third of the bright box's width;
	// confidence the bright pixels' share of that box. No bright pixel: no face.
	public class FaceDetection
	{
		private int width;
		private int height;
		private int maxFaces;
		private int numFaces;
		private float faceX;
		private float faceY;
		private float eyeDistance;
		private float confidence;

		public void Init(int width, int height, int maxFaces)
		{
			this.width = width;
			this.height = height;
			this.maxFaces = maxFaces;
			numFaces = 0;
		}

		public void Test(int[] argb)
		{
			numFaces = 0;
			if (argb == null || maxFaces < 1) return;
			int count = 0;
			long sumX = 0, sumY = 0;
			int minX = int.MaxValue, minY = int.MaxValue, maxX = -1, maxY = -1;
			for (int y = 0; y < height; y++)
			{
				for (int x = 0; x < width; x++)
				{
					int i = y * width + x;
					if (i >= argb.Length) break;
					int p = argb[i];
					float lum = (0.299f * ((p >> 16) & 0xff) + 0.587f * ((p >> 8) & 0xff) + 0.114f * (p & 0xff)) / 255f;
					if (lum <= 0.5f) continue;
					count++;
					sumX += x;
					sumY += y;
					if (x < minX) minX = x;
					if (x > maxX) maxX = x;
					if (y < minY) minY = y;
					if (y > maxY) maxY = y;
				}
			}
			if (count == 0) return;
			int boxW = maxX - minX + 1;
			int boxH = maxY - minY + 1;
			numFaces = 1;
			faceX = (float)sumX / count;
			faceY = (float)sumY / count;
			eyeDistance = boxW / 3f;
			confidence = (float)count / (boxW * boxH);
		}

		public void TestAsync(int[] argb)
		{
			Test(argb);
		}

		public int GetNumFaces()
		{
			return numFaces;
		}

		public float GetFaceX(int n)
		{
			return n >= 0 && n < numFaces ? faceX : 0f;
		}

		public float GetFaceY(int n)
		{
			return n >= 0 && n < numFaces ? faceY : 0f;
		}

		public float GetEyeDistance(int n)
		{
			return n >= 0 && n < numFaces ? eyeDistance : 0f;
		}

		public float GetConfidence(int n)
		{
			return n >= 0 && n < numFaces ? confidence : 0f;
		}
	}
}
