/*
 * Drives the checking screen over small level folders written to disk, and checks what it shows
 * and what Save rewrites. Check builds the controller with every sprite and text wired before it
 * wakes. Level5 lays out maps, names and images for level 5 in a temp folder that the first two
 * tests share.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class CheckTests : Scene
{
	private ControllerCheck Check(int level, string folderName = null)
	{
		ControllerCheck check = Make<ControllerCheck>(c =>
		{
			c.level = level;
			c.folderName = folderName;
			c.spriteOriginal = Sprite();
			c.spriteLayer1 = Sprite();
			c.spriteLayer2 = Sprite();
			c.spriteLayer3 = Sprite();
			c.textIndex = Text(); c.textLevel = Text(); c.textName = Text();
			c.textInfo1 = Text(); c.textInfo2 = Text(); c.textInfo3 = Text();
			c.textDimens0 = Text(); c.textDimens1 = Text(); c.textDimens2 = Text(); c.textDimens3 = Text();
		});
		// One short step lets the controller wake and fill its labels from the files before the
		// test reads them.
		Host.Step(0.01f);
		return check;
	}

	private static void Level5()
	{
		// Each layer map carries a fourth field, the layer number. The images are sized so that
		// layer 2 matches layer 1 and layer 3 does not.
		Resources.folder = Path.Combine(Path.GetTempPath(), "check");
		string r = Resources.folder;
		Write(r + "/MAPS/5_1.txt", "1 10 20 1\n_1 5 5 1\n");
		Write(r + "/MAPS/5_2.txt", "1 30 40 2\n");
		Write(r + "/MAPS/5_3.txt", "1 50 60 3\n");
		Write(r + "/TEXTS/5.txt", "1 Apple|Яблоко\n");
		Png(r + "/Level_5/Original/1", 500, 100);
		Png(r + "/Level_5/1/1", 100, 50);
		Png(r + "/Level_5/2/1", 100, 50);
		Png(r + "/Level_5/3/1", 80, 50);
	}

	[Fact]
	public void StartShowsObject1InTheOriginalAndEveryLayer()
	{
		Level5();
		ControllerCheck check = Check(5);
		Assert.Equal("Object: 1", check.textIndex.text);
		Assert.Equal(" Apple\nЯблоко", check.textName.text);
		Assert.Equal("1 10 20 1\n", check.textInfo1.text);
		Assert.Equal("1 30 40 2\n", check.textInfo2.text);
		Assert.Equal("500x100", check.textDimens0.text);
		// 0.5 is the scale expected for the 500x100 original.
		Assert.Equal(0.5f, check.spriteOriginal.scale.x);
		Assert.Equal("100x50", check.textDimens2.text);
		// Green marks layer 2, whose 100x50 image equals layer 1's; red marks layer 3 at 80x50.
		Assert.Equal(new Color(0, 1, 0, 1), check.textDimens2.color);
		Assert.Equal("80x50", check.textDimens3.text);
		Assert.Equal(new Color(1, 0, 0, 1), check.textDimens3.color);
	}

	[Fact]
	public void BrowsingWrapsAndMissingImagesReadZero()
	{
		Level5();
		ControllerCheck check = Check(5);
		// The next object has no text and no image, so the name is empty, the layer 1 sprite is
		// hidden and the size reads 0x0.
		check.ClickNext();
		Assert.Equal("\n", check.textName.text);
		Assert.False(check.spriteLayer1.gameObject.activeSelf);
		Assert.Equal("0x0", check.textDimens1.text);

		// Two steps back and one forward trace the wrap at both ends: the labels read 50 and then
		// _0, and one more step back returns to 50.
		check.ClickPrev();
		check.ClickPrev();
		Assert.Equal("Object: 50", check.textIndex.text);
		check.ClickNext();
		Assert.Equal("Object: _0", check.textIndex.text);
		check.ClickPrev();
		Assert.Equal("Object: 50", check.textIndex.text);
	}

	[Fact]
	public void SaveSharesEqualSizedLayerImagesAndAppendsTheLayer()
	{
		// A fresh folder name per run keeps one run's files out of the next; the finally block
		// deletes the whole project tree.
		string folderName = "CheckSave" + Guid.NewGuid().ToString("N");
		string project = "/Users/user/Documents/U/" + folderName;
		Resources.folder = project + "/Assets/Resources";
		string r = Resources.folder;
		try
		{
			// Empty maps exist for all 25 levels and 3 layers so Save finds a file for each; level
			// 1's three maps are then overwritten with real objects.
			for (int level = 1; level <= 25; level++)
			{
				for (int layer = 1; layer <= 3; layer++) Write(r + "/MAPS/" + level + "_" + layer + ".txt", "");
			}
			Write(r + "/TEXTS/1.txt", "");
			Write(r + "/MAPS/1_1.txt", "1 10 20\n2 11 21\n");
			Write(r + "/MAPS/1_2.txt", "1 30 40\n3 31 41\n");
			Write(r + "/MAPS/1_3.txt", "1 50 60\n2 51 61\n3 52 62\n");
			Png(r + "/Level_1/1/1", 100, 50);
			Png(r + "/Level_1/2/1", 100, 50);
			Png(r + "/Level_1/3/1", 80, 50);
			Png(r + "/Level_1/1/2", 10, 10);
			Png(r + "/Level_1/3/2", 10, 10);
			Png(r + "/Level_1/2/3", 20, 20);
			Png(r + "/Level_1/3/3", 20, 20);

			// Save is expected to delete a layer image whose size equals an earlier layer's, and
			// to append to each map line the layer whose image the object now uses. Object 1 gets
			// 1 in maps 1 and 2, since 2/1 equals 1/1 at 100x50. Layer 3's 80x50 image stays its
			// own, which gives 3.
			Check(1, folderName).Save();

			Assert.False(File.Exists(r + "/Level_1/2/1.png"));
			Assert.True(File.Exists(r + "/Level_1/3/1.png"));
			Assert.False(File.Exists(r + "/Level_1/3/2.png"));
			Assert.False(File.Exists(r + "/Level_1/3/3.png"));
			Assert.Equal("1 10 20 1\n2 11 21 1\n", File.ReadAllText(r + "/MAPS/1_1.txt"));
			Assert.Equal("1 30 40 1\n3 31 41 2\n", File.ReadAllText(r + "/MAPS/1_2.txt"));
			// Object 2 in layer 3 points to layer 1 (both 10x10), and object 3 points to layer 2
			// (both 20x20).
			Assert.Equal("1 50 60 3\n2 51 61 1\n3 52 62 2\n", File.ReadAllText(r + "/MAPS/1_3.txt"));
			Assert.False(File.Exists(r + "/MAPS/_1_1.txt"));
		}
		finally
		{
			Directory.Delete(project, true);
		}
	}
}
