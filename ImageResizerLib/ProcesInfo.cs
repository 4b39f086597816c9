/*
 * Carries a progress report tagged with an Id: either the current image and its percentage, or a
 * completion flag.
 */
using System;
using System.IO;

namespace ImageResizerLib
{
    public class ProcesInfo
    {
        public FileInfo CurrentImage { get; set; }
        public int Procent { get; set; }
        public bool Complete { get; set; }
        public Guid Id { get; set; }

        public ProcesInfo(FileInfo currentImage, int procent, Guid id)
        {
            CurrentImage = currentImage;
            Procent = procent;
            Id = id;
        }

        /// <summary>
        /// Leaves CurrentImage null and Procent zero, while the other constructor leaves Complete
        /// false.
        /// </summary>
        public ProcesInfo(bool complete, Guid id)
        {
            Complete = complete;
            Id = id;
        }
    }
}
