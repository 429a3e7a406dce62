/*
 * Tests the geometry helpers through raw pointers. Each test builds its points as three stack
 * doubles cast to position, then reads results back at the byte offsets given by the layout
 * comments: 8 for a node's position and 32 for a loop node's flags.
 */
using Xunit;

/// <summary>
/// Loops from points, holes, the settings and the position copy.
/// </summary>
public unsafe class GeometryTests
{
	/// <summary>
	/// Reads the three doubles that start offset bytes into node. Offset 8 reaches a list or loop
	/// node's position, and offset 0 reads a bare position.
	/// </summary>
	private static double[] Coordinates(void* node, int offset)
	{
		var point = (double*)((nint)node + offset);
		return new[] { point[0], point[1], point[2] };
	}

	[Fact]
	public void AddPointsToLoopAppendsStartThenEnd()
	{
		double* start = stackalloc double[] { 1, 2, 3 };
		double* end = stackalloc double[] { 4, 5, 6 };
		// default gives an empty list, so start and end become its only nodes and the second
		// node's next must be null.
		LB_Pt_List list = default;
		Module1.AddPointsToLoop((position*)start, (position*)end, &list);
		LB_Pt_Node* node = Module1.FirstPoint(&list);
		Assert.Equal(new double[] { 1, 2, 3 }, Coordinates(node, 8));
		node = Module1.NextPoint(node);
		Assert.Equal(new double[] { 4, 5, 6 }, Coordinates(node, 8));
		Assert.True(Module1.NextPoint(node) == null);
	}

	[Fact]
	public void AddPtlistToLoopCopiesEveryPointInOrderWithFlagsZero()
	{
		LB_Pt_List list = default;
		double* point = stackalloc double[3];
		for (int i = 0; i < 3; i++)
		{
			point[0] = i;
			point[1] = i * 10;
			point[2] = i * 100;
			Module1.AppendPoint(&list, (position*)point);
		}
		LB_Pt_Node* first = Module1.FirstPoint(&list);
		LB_Loop loop = default;
		Module1.AddPtlistToLoop(&loop, &list);
		int count = 0;
		// count indexes the expected point and, after the loop, holds the node total. Point i was
		// (i, 10i, 100i), so the third node must read (2, 20, 200).
		for (LB_Loop_Node* node = Module1.FirstLoopNode(&loop); node != null; node = Module1.NextLoopNode(node), count++)
		{
			Assert.Equal(new double[] { count, count * 10, count * 100 }, Coordinates(node, 8));
			Assert.Equal(0, *(int*)((nint)node + 32));
		}
		Assert.Equal(3, count);
		// Building the loop leaves the source list as it was: the same first node, still holding
		// (0, 0, 0).
		Assert.True(Module1.FirstPoint(&list) == first);
		Assert.Equal(new double[] { 0, 0, 0 }, Coordinates(first, 8));
		LB_Pt_List empty = default;
		LB_Loop none = default;
		// An empty point list adds no loop nodes.
		Module1.AddPtlistToLoop(&none, &empty);
		Assert.True(Module1.FirstLoopNode(&none) == null);
	}

	[Fact]
	public void DestroyHoleEmptiesItsOutlineAndFreesItOnlyWithBitZero()
	{
		var hole = (LW_Hole*)Module1.@new((uint)sizeof(LW_Hole));
		double* point = stackalloc double[] { 1, 1, 0 };
		Module1.AppendPoint((LB_Pt_List*)hole, (position*)point);
		Module1.AppendPoint((LB_Pt_List*)hole, (position*)point);
		// With bit zero clear, the outline is emptied and the same pointer comes back, but the
		// block stays allocated, so a new block of that size lands elsewhere.
		Assert.True(Module1.DestroyHole(hole, 0u) == hole);
		Assert.True(Module1.FirstPoint((LB_Pt_List*)hole) == null);
		Assert.True(Module1.@new((uint)sizeof(LW_Hole)) != hole);
		Module1.DestroyHole(hole, 1u);
		// With bit zero set the block is freed, and new then hands that block straight back for
		// the same size.
		Assert.True(Module1.@new((uint)sizeof(LW_Hole)) == hole);
	}

	[Fact]
	public void SettingsStoreTheirValues()
	{
		// The cast gives a value with no named member; the setter must store it unchanged.
		Module1.set_brarador_one_side_mode((LW_ONE_SIDE_SETTING)2);
		Module1.set_brarador_through_two_faces(1);
		Assert.Equal((LW_ONE_SIDE_SETTING)2, Module1.g_eOneSideMode);
		Assert.Equal(1, Module1.g_bEnableThroughHolesTwoFaces);
	}

	[Fact]
	public void PositionCopyCopiesAllCoordinates()
	{
		double* source = stackalloc double[] { 1.5, -2, 3 };
		double* copy = stackalloc double[3];
		// Copy takes the destination first and the source second.
		position.Copy((position*)copy, (position*)source);
		Assert.Equal(new double[] { 1.5, -2, 3 }, Coordinates(copy, 0));
	}
}
