using System;
using System.Globalization;
using Bratero.Numerics.Smoothing;

// Smooths a noisy sine wave with 022's LOESS smoother and prints raw and smoothed values.
var random = new Random(42);
var raw = new double[60];
for (var i = 0; i < raw.Length; i++)
    raw[i] = Math.Sin(i / 6.0) + (random.NextDouble() - 0.5) * 0.5;

var fit = new FitParameters { WindowSize = 13, RobustIterations = 2, PolyDegree = 2 };
var smoothed = new EquallySpacedLoess(raw, fit).SmoothData();

Console.WriteLine("  i      raw   smooth   signal");
for (var i = 0; i < raw.Length; i++)
    Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0,3} {1,8:F3} {2,8:F3} {3,8:F3}", i, raw[i], smoothed[i], Math.Sin(i / 6.0)));
