using System;
using System.Collections.Generic;
using System.Linq;
using ExampleHost;
using Microsoft.SqlServer.Dts.Pipeline;
using Microsoft.SqlServer.Dts.StandIn;

namespace Tests.Common
{
    /// <summary>Runs a package the way SSIS may prime it: only some outputs, in any order.</summary>
    public static class Primed
    {
        /// <summary>
        /// Primes the outputs at the given indexes in that order, sends the CSV file's rows in one
        /// buffer and returns, for each primed output, the given column of its rows.
        /// </summary>
        public static string[][] Run(HostPackage package, string csv, string column, params int[] outputs)
        {
            PipelineComponent component = package.Component;
            DtsBufferManager buffers = new DtsBufferManager(package.MetaData);
            component.BufferManager = buffers;
            DtsOutput[] primed = outputs.Select(o => (DtsOutput)package.MetaData.OutputCollection[o]).ToArray();
            PipelineBuffer[] outBuffers = primed.Select(o => buffers.CreateBuffer(o.Buffer, PipelineBufferMode.Output)).ToArray();
            component.PreExecute();
            component.PrimeOutput(primed.Length, primed.Select(o => o.ID).ToArray(), outBuffers);
            DtsInput input = (DtsInput)package.MetaData.InputCollection[0];
            List<string[]> rows = Csv.Read(csv);
            int[] positions = input.UpstreamColumns.Select(c => Array.IndexOf(rows[0], c.Name)).ToArray();
            PipelineBuffer inBuffer = buffers.CreateBuffer(input.Buffer, PipelineBufferMode.Normal);
            foreach (string[] row in rows.Skip(1))
            {
                object[] values = new object[buffers.Columns(input.Buffer).Length];
                for (int c = 0; c < positions.Length; c++)
                    values[c] = row[positions[c]];
                inBuffer.Rows.Add(values);
            }
            inBuffer.EndOfRowset = true;
            component.ProcessInput(input.ID, inBuffer);
            component.PostExecute();
            return primed.Select((o, b) => outBuffers[b].Rows
                .Select(r => (string)r[Array.IndexOf(buffers.Columns(o.Buffer).Select(c => c.Name).ToArray(), column)]).ToArray()).ToArray();
        }
    }
}
