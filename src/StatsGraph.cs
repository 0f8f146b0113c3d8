/*
 * Plots values as a LineRenderer polyline on the same object. CreateGraph maps each point's x into
 * equal slots across 1754 units and its y onto 862 units for maxYValue, sorts the results by x,
 * then sets them as the line's positions. DataPoint and DataSummary only hold values.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class StatsGraph : MonoBehaviour
{
    const int xScale = 1754; // left to right axis width
    const int yScale = 862; // up to down axis height
    public float lineWidth = 0.02f;

    public  void CreateGraph(List<Vector2> points, TimeSpan timeSpan, int maxYValue)
    {
        // Returns without drawing when there are no points or the span is not positive.
        if (points.Count <= 0 || timeSpan.TotalSeconds <= 0)
        {
            return;
        }

        if (timeSpan.TotalHours == Mathf.Infinity)
        {
            Debug.LogError("Number calculated too large to use.");
        }
        List<Vector3> graphPoints = new List<Vector3>();
        float xInc = (float)xScale / points.Count;
        float halfInc = xInc / 2;
        float yInc = (float)yScale / maxYValue;
        foreach (Vector2 point in points)
        {
            // Centres each point in its slot: with 4 points xInc is 438.5, so x=1 lands at 219.25
            // and x=4 at 1534.75.
            float xPos = (xInc * point.x) - halfInc;
            float yPos = yInc * point.y;
            Vector3 dataPoint = new Vector3(xPos, yPos, 0);
            graphPoints.Add(dataPoint);
        }

        // Bubble sort that repeats passes until one makes no swap, so the line runs left to right.
        bool doneSorting = false;
        while (!doneSorting)
        {
            bool swapped = false;
            for (int i = 1; i < graphPoints.Count; i++)
            {
                if (graphPoints[i-1].x > graphPoints[i].x)
                {
                    Vector3 temp = graphPoints[i];
                    graphPoints[i] = graphPoints[i - 1];
                    graphPoints[i - 1] = temp;
                    swapped = true;
                }
            }

            if (!swapped)
            {
                doneSorting = true;
            }
        }

        LineRenderer line = GetComponent<LineRenderer>();
        line.positionCount = graphPoints.Count;
        line.sortingLayerName = "Forest";
        line.SetPositions(graphPoints.ToArray());
    }
}

public class DataPoint
{
    public System.DateTime Start { get; set; }
    public System.DateTime End { get; set; }
}

class DataSummary
{
    public float Time { get; set; }
    public int Count { get; set; }
}
