namespace CalbeRen
{
	class SoftKeyDef
	{
		public int		posX;
		public int		posY;
		/// <summary>
		/// Defaults to the five letters A to E unless assigned.
		/// </summary>
		public string	buttonSet = "ABCDE";
	}
}
