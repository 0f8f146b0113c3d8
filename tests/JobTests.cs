/*
 * Checks three components by sending their Unity messages by hand and filling Screen.pixels
 * directly. Each test fixes the exact order of Detect, Update, OnPostRender and screen changes
 * that it relies on.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class JobTests
{
	[Fact]
	public void FairwayDetectionReportsAtTheUpdateAfterTheRender()
	{
		CameraFairwayDetect camera = new GameObject().AddComponent<CameraFairwayDetect>();
		void Send(string methodName) => camera.gameObject.SendMessage(methodName);
		List<bool> results = new List<bool>();
		Vector3 point = new Vector3(3, 0, 4);
		// Even a dim green of 0.5 reads as fairway, which gives the first true.
		Array.Fill(Screen.pixels, new Color(0, 0.5f, 0));
		camera.Detect(point, results.Add);
		// Detect places the camera 5 above the point and keeps its x and z.
		Assert.Equal(new Vector3(3, 5, 4), camera.transform.position);
		Send("Update");
		Send("OnPostRender");
		// Nothing is reported at the render itself. The true arrives only with the second Update.
		Assert.Empty(results);
		Send("Update");
		// The screen turns black only after that Update, so the second Detect samples black and
		// reports false.
		Array.Fill(Screen.pixels, Color.black);
		camera.Detect(point, results.Add);
		Send("OnPostRender");
		Send("Update");
		Assert.Equal(new[] { true, false }, results);
		// With no assert, this passes as long as a render and update with a null callback do not
		// throw.
		camera.Detect(point, null);
		Send("OnPostRender");
		Send("Update");
	}

	[Fact]
	public void LoadingScreenHidesAfterItsMinimumAndTheBarSweeps()
	{
		DB_LoadingScreen screen = new GameObject().AddComponent<DB_LoadingScreen>();
		screen.loadingBar = new GameObject().AddComponent<UISprite>();
		screen.DisplayLoadingScreen();
		screen.DismissLoadingScreen();
		// Each Update adds 0.75 s and the bar grows by 0.25. The screen hides at the fourth
		// Update, after 3 s. The stub's SendMessage still calls Update on the inactive object,
		// which gives the later 1 and 0.75 readings.
		Time.deltaTime = 0.75f;
		List<(bool, float)> frames = new List<(bool, float)>();
		for (int i = 0; i < 6; i++)
		{
			screen.gameObject.SendMessage("Update");
			frames.Add((screen.gameObject.activeSelf, screen.loadingBar.fillAmount));
		}
		Assert.Equal(new[] { (true, 0.25f), (true, 0.5f), (true, 0.75f), (false, 1f), (false, 1f), (false, 0.75f) }, frames);
		// One 0.75 s Update after a fresh display and dismiss leaves the screen visible, so time
		// from the earlier display does not count.
		screen.DisplayLoadingScreen();
		screen.DismissLoadingScreen();
		screen.gameObject.SendMessage("Update");
		Assert.True(screen.gameObject.activeSelf);
	}

	[Fact]
	public void StatsGraphSetsScaledPointsSortedByX()
	{
		GameObject graph = new GameObject();
		LineRenderer line = graph.AddComponent<LineRenderer>();
		StatsGraph stats = graph.AddComponent<StatsGraph>();
		List<Vector2> points = new List<Vector2> { new Vector2(3, 10), new Vector2(1, 20), new Vector2(4, 0), new Vector2(2, 5) };
		// Neither an empty list nor a zero time span sets any positions.
		stats.CreateGraph(new List<Vector2>(), TimeSpan.FromHours(1), 431);
		stats.CreateGraph(points, TimeSpan.Zero, 431);
		Assert.Equal(0, line.positionCount);
		stats.CreateGraph(points, TimeSpan.FromHours(1), 431);
		// The points come out sorted by x and spaced 438.5 apart from 219.25, and each y is
		// doubled, so 20 becomes 40.
		Assert.Equal(new[] { new Vector3(219.25f, 40, 0), new Vector3(657.75f, 10, 0), new Vector3(1096.25f, 20, 0), new Vector3(1534.75f, 0, 0) },
			new[] { line.GetPosition(0), line.GetPosition(1), line.GetPosition(2), line.GetPosition(3) });
		Assert.Equal("Forest", line.sortingLayerName);
	}
}
