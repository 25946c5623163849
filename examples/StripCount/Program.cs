using System;
using System.IO;
using Bratero.CorePlatform.Library.Model.ImageProcessing.TotalAerobicBacteria;
using StbImageSharp;

// Analyses a photo of a rapid bio test strip (test and control lines running top to bottom)
// and prints the total aerobic bacteria count.
if (args.Length != 1)
{
    Console.Error.WriteLine("usage: dotnet run --project examples/StripCount -- <strip image: png, jpg, bmp>");
    return 2;
}

ImageResult image;
using (var stream = File.OpenRead(args[0]))
{
    image = ImageResult.FromStream(stream, ColorComponents.RedGreenBlueAlpha);
}

// The analysis takes one ARGB int per pixel, row by row.
var pixels = new int[image.Width * image.Height];
for (int i = 0; i < pixels.Length; i++)
{
    byte r = image.Data[4 * i], g = image.Data[4 * i + 1], b = image.Data[4 * i + 2], a = image.Data[4 * i + 3];
    pixels[i] = (a << 24) | (r << 16) | (g << 8) | b;
}

var analysis = new TotalAerobicBacteria();
analysis.Calculate(pixels, image.Width, image.Height);

Console.WriteLine($"Image: {Path.GetFileName(args[0])} ({image.Width} x {image.Height})");
Console.WriteLine($"Status: {analysis.ErrorStatus} ({analysis.ErrorCode})");
if (analysis.ErrorStatus == CalculationErrorStatus.Success)
{
    Console.WriteLine($"AAB: {analysis.AAB:0.0000}");
    Console.WriteLine($"Count: {analysis.TotalAerobicBacteriaCount:#,0} CFU/ml");
    return 0;
}
Console.WriteLine($"Message: {analysis.GetErrorMessage(analysis.ErrorCode)} {analysis.RBIErrorMessage}");
return 1;
