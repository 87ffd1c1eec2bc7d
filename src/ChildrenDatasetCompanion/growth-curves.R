# Draws the dissimilarity-consensus growth curves of a CSV file written by ConsensusGrowthCurves
# (Gesture,Threshold,Consensus): one curve per gesture, consensus (%) against the dissimilarity
# threshold, into a PDF file beside the CSV with the CSV's name.
# Usage: Rscript growth-curves.R <csv file>
csvFile <- commandArgs(trailingOnly = TRUE)[1]
data <- read.csv(csvFile)
gestures <- unique(data$Gesture)

pdf(sub("\\.csv$", ".pdf", csvFile))
plot(NA, xlim = range(data$Threshold), ylim = c(0, 100), main = basename(csvFile),
    xlab = "Dissimilarity threshold", ylab = "Consensus (%)")
for (i in seq_along(gestures))
{
    curve <- data[data$Gesture == gestures[i], ]
    lines(curve$Threshold, curve$Consensus, col = i, lwd = 2)
}
legend("bottomright", legend = gestures, col = seq_along(gestures), lwd = 2)
invisible(dev.off())
