/*
 * Holds one queued report job. It records the entity it is about, the output path, URL and file
 * name, and a processing status with an error text.
 */
using System;
using PeltaZa.Common.Model.Model.Interface;

namespace PeltaZa.Common.Model.MicroService {
    public class ReportQueue : IBaseMicroService {
        public int Id { get; set; }
        public DateTime CreatedDate { get; set; }
        public DateTime UpdatedDate { get; set; }
        public string SerialNumber { get; set; }
        // Data from CRMReport Provider
        public string AppName { get; set; }
        public string UrlData { get; set; }
        public int UserId { get; set; }
        public string EntityName { get; set; }
        public int EntityId { get; set; }
        public string Path { get; set; }
        public string Url { get; set; }
        public string FileName { get; set; }

        public ProcessingStatus ProcessingStatus { get; set; }
        public string ProcessingError { get; set; }
        /// <summary>
        /// StartTime and EndTime are nullable and stay null until something assigns them.
        /// </summary>
        public DateTime? StartTime { get; set; }
        public DateTime? EndTime { get; set; }
    }
}
