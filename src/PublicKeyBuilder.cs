namespace Drawtopia
{
	public class PublicKeyBuilder
	{
		string[] keysegments = new string[4];

		public PublicKeyBuilder()
		{
			keysegments[0] = "YOUR_PUBLIC_KEY_PART_0";
			keysegments[1] = "YOUR_PUBLIC_KEY_PART_1";
			keysegments[2] = "YOUR_PUBLIC_KEY_PART_2";
			keysegments[3] = "YOUR_PUBLIC_KEY_PART_3";
		}

		public string CreateKey(int Pos0, int Pos1, int Pos2, int Pos3)
		{
			return keysegments[Pos0] + keysegments[Pos1] + keysegments[Pos2] + keysegments[Pos3];
		}
	}
}
