/*
 * Turns a list of samples into diffuse values, one per sample and in the same order. The samples
 * are split into consecutive blocks of the given period, 24 or 1440. The largest X in each block
 * is found at the block's first index and then scales every value in that block. Samples with X at
 * or below zero yield 0.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System;
using SampleModel;

namespace IrradianceModel
{
    internal class DiffuseIrradianceCalculator
    {
        private double coefficient;
        private double exponent;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<double> ComputeHourlyDiffuse(List<PointSample> samples)
        {
            return ComputeDiffuse(samples, 24);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<double> ComputeMinutelyDiffuse(List<PointSample> samples)
        {
            return ComputeDiffuse(samples, 1440);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<double> ComputeDiffuse(List<PointSample> samples, int period)
        {
            List<double> result;

            result = new List<double>();

            var maxX = double.NegativeInfinity;

            for (int index = 0; index < samples.Count; index++)
            {
                    double value;
            
                    // The block maximum is rescanned only at block starts. With period 24, indices
                    // 0, 24 and 48 each reset maxX, and a short final block stops at
                    // samples.Count.
                    if (index % period == 0)
            {
                    maxX = double.NegativeInfinity;
            
                    for (int j = index; j < (index + period) && j < samples.Count; j++)
            {
                    if (samples[j].X > maxX)
                        {
                            maxX = samples[j].X;
                        }
                    }
                    }
            
                    value = samples[index].X > 0d ? ComputeDiffuseValue(samples[index].X, samples[index].Z, maxX) : 0d;
            
                    result.Add(value);
            }
            
                    return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private double ComputeDiffuseValue(double x, double z, double maxX)
        {
            double diffuse;

            // For example, x = π/2 gives sin = 1, so diffuse = 0.78 × z before the peak factor.
            diffuse = coefficient * Math.Pow(Math.Sin(x), exponent) * z;

            // This is the peak factor. When x equals maxX the base is 1, so the factor is 1. For x
            // = maxX/2, (−0.5)^4 = 0.0625, the base is 1.0125 and the factor is about 0.983.
            diffuse *= Math.Pow(1d + 0.2 * Math.Pow(x / maxX - 1, 4), -1.4);
            return diffuse;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DiffuseIrradianceCalculator()
        {
            coefficient = 0.78;
            exponent = 1.15;
        }
    }

}
