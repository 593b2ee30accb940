# Placeholder block (the equipment's drawings are not here): a 100 mm cube at the block's base point.
# Block file of the CAD host stand-in: one object a line, "box X Y Z DX DY DZ" or "line X1 Y1 Z1 X2 Y2 Z2 ...".
box 0 0 0 100 100 100
