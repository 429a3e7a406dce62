// The host's part: it sets the two exported settings from its command line, which loads the
// module, and prints the settings now held. Process exit unloads the module.
internal static class Host
{
	private static int Main(string[] args)
	{
		if (args.Length != 2 || !int.TryParse(args[0], out int oneSideMode) || !int.TryParse(args[1], out int throughTwoFaces))
		{
			System.Console.Error.WriteLine("usage: mono example.exe ONE_SIDE_MODE THROUGH_TWO_FACES");
			return 1;
		}
		Module1.set_brarador_one_side_mode((LW_ONE_SIDE_SETTING)oneSideMode);
		Module1.set_brarador_through_two_faces(throughTwoFaces);
		System.Console.WriteLine("g_eOneSideMode = " + (int)Module1.g_eOneSideMode);
		System.Console.WriteLine("g_bEnableThroughHolesTwoFaces = " + Module1.g_bEnableThroughHolesTwoFaces);
		return 0;
	}
}
