// Plays the engine's part: creates the objects, runs the frames, paints the screen as a renderer would.
using System;
using System.Collections.Generic;
using UnityEngine;

class Program
{
	/// <summary>
	/// These three objects each host one component, and Frame visits them in this order.
	/// </summary>
	static GameObject camera = new GameObject(), screenObject = new GameObject(), graphObject = new GameObject();

	static void Frame(float deltaTime)
	{
		Time.deltaTime = deltaTime;
		// Only active objects get Update, so after the loading screen deactivates its object it
		// gets no more frames, and that ends the loop in Main.
		foreach (GameObject gameObject in new[] { camera, screenObject, graphObject })
			if (gameObject.activeSelf)
				gameObject.SendMessage("Update");
		// The fairway runs along z between x = 0 and x = 10: green under the camera there, black elsewhere.
		float x = camera.transform.position.x;
		// The whole screen takes one colour, chosen from the camera's x, which Detect sets from
		// the point's x.
		Array.Fill(Screen.pixels, x >= 0 && x <= 10 ? new Color(0, 0.6f, 0) : Color.black);
		// OnPostRender runs after painting, so the camera samples this frame's pixels.
		camera.SendMessage("OnPostRender");
	}

	static void Main()
	{
		CameraFairwayDetect detect = camera.AddComponent<CameraFairwayDetect>();
		// The first point's x of 4 lies on the fairway and the second's x of 25 does not.
		foreach (Vector3 point in new[] { new Vector3(4, 0, 120), new Vector3(25, 0, 80) })
		{
			detect.Detect(point, onFairway => Console.WriteLine($"Point {point}: on the fairway: {onFairway}"));
			// The answer arrives at the Update after the render, so each point needs two frames.
			Frame(0.02f);
			Frame(0.02f);
		}

		DB_LoadingScreen screen = screenObject.AddComponent<DB_LoadingScreen>();
		screen.loadingBar = new GameObject().AddComponent<UISprite>();
		screen.DisplayLoadingScreen();
		screen.DismissLoadingScreen();
		// At 0.5 s a frame, this prints the bar until DismissLoadingScreen lets the screen hide.
		for (int frame = 1; screenObject.activeSelf; frame++)
		{
			Frame(0.5f);
			Console.WriteLine($"Frame {frame}: bar fill {screen.loadingBar.fillAmount:0.00}" + (screenObject.activeSelf ? "" : ", loading screen hidden"));
		}

		LineRenderer line = graphObject.AddComponent<LineRenderer>();
		graphObject.AddComponent<StatsGraph>().CreateGraph(new List<Vector2> { new Vector2(3, 12), new Vector2(1, 30), new Vector2(4, 25), new Vector2(2, 8) }, TimeSpan.FromDays(7), 40);
		for (int i = 0; i < line.positionCount; i++)
			Console.WriteLine($"Graph point {i}: {line.GetPosition(i)}");
		Console.WriteLine($"Sorting layer: {line.sortingLayerName}");
	}
}
